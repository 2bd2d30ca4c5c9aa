/*
 * Paged and sorted query for favorite lists, with a free-text FilterText and optional filters on
 * client, name and user.
 */
using System;
using Ixtetor.Galralin.Application.Dtos;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public abstract class GetFavoriteListsInputBase : PagedAndSortedResultRequestDto
    {
        public string FilterText { get; set; } = null!;
        
        public string? ClientId { get; set; }
        public string? Name { get; set; }
        public Guid? UserId { get; set; }

        public GetFavoriteListsInputBase()
        {

        }
    }
}
