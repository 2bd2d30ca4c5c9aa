/*
 * Favorite list as the service returns it: audited entity fields keyed by Guid, plus the name, the
 * owner fields and a concurrency stamp.
 */
using System;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Domain.Entities;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public abstract class FavoriteListDtoBase : FullAuditedEntityDto<Guid>, IHasConcurrencyStamp
    {
        public string? ClientId { get; set; }
        
        public string Name { get; set; } = null!;
        
        public Guid UserId { get; set; }
        
        /// <summary>
        /// Send this value back in FavoriteListUpdateDto.ConcurrencyStamp when updating.
        /// </summary>
        public string ConcurrencyStamp { get; set; } = null!;
    }
}
