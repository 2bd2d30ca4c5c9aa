/*
 * Paged and sorted favorite query, with a free-text FilterText and optional filters on client,
 * name, object type, user and list id.
 */
using System;
using Ixtetor.Galralin.Application.Dtos;

namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public abstract class GetFavoritesInputBase : PagedAndSortedResultRequestDto
    {
        public string FilterText { get; set; } = null!;
        
        public string? ClientId { get; set; }
        public string? Name { get; set; }
        public string? ObjectType { get; set; }
        public Guid? UserId { get; set; }
        public Guid? FavoriteListId { get; set; }

        public GetFavoritesInputBase()
        {

        }
    }
}
