/*
 * Editable favorite fields with the same limits as FavoriteCreateDtoBase, plus an optional
 * concurrency stamp for the record being changed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Ixtetor.Galralin.Domain.Entities;

namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public abstract class FavoriteUpdateDtoBase : IHasConcurrencyStamp
    {
        [StringLength(128)]
        public string? ClientId { get; set; }
        
        [Required]
        [StringLength(128, MinimumLength = 1)]
        public string Name { get; set; } = null!;
        
        [Required]
        [StringLength(512, MinimumLength = 3)]
        public string ObjectType { get; set; } = null!;
        
        public Guid UserId { get; set; }
        
        public string? Description { get; set; }
        
        public Guid? FavoriteListId { get; set; }
        
        /// <summary>
        /// Copy this from the FavoriteDto that was last read. It is nullable, so a request may omit
        /// it.
        /// </summary>
        public string? ConcurrencyStamp { get; set; }
    }
}
