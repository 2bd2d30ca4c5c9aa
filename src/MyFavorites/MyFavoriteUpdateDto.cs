/*
 * Extensible update input for a favorite. Its name and object type limits match
 * MyFavoriteCreateDto, and it carries the stamp from the MyFavoriteDto that was last read.
 */
using System.ComponentModel.DataAnnotations;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.ObjectExtending;

using System;

namespace Ixtetor.Galralin.UserFavorites.MyFavorites;

public class MyFavoriteUpdateDto : ExtensibleObject, IHasConcurrencyStamp
{
    [Required]
    [StringLength(128, MinimumLength = 1)]
    public string Name { get; set; }

    [Required]
    [StringLength(512, MinimumLength = 3)]
    public string ObjectType { get; set; }

    /// <summary>
    /// There is no Validate override here, unlike MyFavoriteCreateDto, so an empty Guid stays as it
    /// was sent.
    /// </summary>
    public Guid? FavoriteListId { get; set; }

    public string ConcurrencyStamp { get; set; }
}
