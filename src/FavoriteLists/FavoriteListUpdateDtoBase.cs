/*
 * Editable favorite-list fields with the same limits as creation, plus the concurrency stamp that
 * was read from FavoriteListDto.
 */
using System;
using Ixtetor.Galralin.Domain.Entities;
using System.ComponentModel.DataAnnotations;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public abstract class FavoriteListUpdateDtoBase : IHasConcurrencyStamp
    {
        [StringLength(128)]
        public string? ClientId { get; set; }
        
        [Required]
        [StringLength(128, MinimumLength = 1)]
        public string Name { get; set; } = null!;
        
        public Guid UserId { get; set; }
        
        /// <summary>
        /// Nullable here, unlike in FavoriteListDto, so a request may leave it out.
        /// </summary>
        public string? ConcurrencyStamp { get; set; }
    }
}
