/*
 * Fields sent to create a favorite, with data annotations on its name, object type and client id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public abstract class FavoriteCreateDtoBase
    {
        [StringLength(128)]
        public string? ClientId { get; set; }
        
        [Required]
        [StringLength(128, MinimumLength = 1)]
        public string Name { get; set; } = null!;
        
        /// <summary>
        /// Required together with MinimumLength 3 rejects an ObjectType such as "ab", and values up
        /// to 512 characters pass.
        /// </summary>
        [Required]
        [StringLength(512, MinimumLength = 3)]
        public string ObjectType { get; set; } = null!;
        
        public Guid UserId { get; set; }
        
        /// <summary>
        /// ClientId and Description carry no Required, so either may be null. StringLength does not
        /// fail a null value.
        /// </summary>
        public string? Description { get; set; }
        
        public Guid? FavoriteListId { get; set; }
        
    }
}
