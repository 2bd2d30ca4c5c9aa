/*
 * Creation input for a favorite, with its name and object type validated and its list id
 * normalized before the base validation runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Ixtetor.Galralin.ObjectExtending;

namespace Ixtetor.Galralin.UserFavorites.MyFavorites;

public class MyFavoriteCreateDto : ExtensibleObject
{
    [Required]
    [StringLength(128, MinimumLength = 1)]
    public string Name { get; set; }

    [Required]
    [StringLength(512, MinimumLength = 3)]
    public string ObjectType { get; set; }

    public Guid? FavoriteListId { get; set; }

    /// <summary>
    /// Turns an empty Guid in FavoriteListId into null before the base checks run, so the base
    /// rules and later code see null instead. This validation therefore changes the object it
    /// checks.
    /// </summary>
    public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        if (FavoriteListId == Guid.Empty)
        {
            FavoriteListId = null;
        }

        return base.Validate(validationContext);
    }
}
