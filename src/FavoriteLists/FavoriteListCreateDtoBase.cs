/*
 * Fields a caller sends to create a favorite list, with data-annotation limits on its two strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public abstract class FavoriteListCreateDtoBase
    {
        [StringLength(128)]
        public string? ClientId { get; set; }
        
        /// <summary>
        /// Required rejects a null, empty or whitespace name, and StringLength then allows 1 to 128
        /// characters.
        /// </summary>
        [Required]
        [StringLength(128, MinimumLength = 1)]
        public string Name { get; set; } = null!;
        
        public Guid UserId { get; set; }
        
    }
}
