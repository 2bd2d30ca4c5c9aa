/*
 * Update input with a validated name and the concurrency stamp from the MyFavoriteListDto that was
 * last read.
 */
using System.ComponentModel.DataAnnotations;
using Ixtetor.Galralin.Domain.Entities;

namespace Ixtetor.Galralin.UserFavorites.MyFavoriteLists;

public class MyFavoriteListUpdateDto : IHasConcurrencyStamp
{
    [Required]
    [StringLength(128, MinimumLength = 1)]
    public string Name { get; set; }

    public string ConcurrencyStamp { get; set; }
}
