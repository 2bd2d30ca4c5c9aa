/*
 * Favorite as the service returns it: audited Guid-keyed entity fields, plus its name, object
 * type, owner, optional list id and concurrency stamp.
 */
using System;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Domain.Entities;

namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public abstract class FavoriteDtoBase : FullAuditedEntityDto<Guid>, IHasConcurrencyStamp
    {
        public string? ClientId { get; set; }
        
        public string Name { get; set; } = null!;
        
        public string ObjectType { get; set; } = null!;
        
        public Guid UserId { get; set; }
        
        public string? Description { get; set; }
        
        public Guid? FavoriteListId { get; set; }
        
        /// <summary>
        /// Send this back in FavoriteUpdateDto.ConcurrencyStamp when updating.
        /// </summary>
        public string ConcurrencyStamp { get; set; } = null!;
    }
}
