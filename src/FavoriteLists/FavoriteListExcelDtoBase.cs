/*
 * One exported favorite-list row holding the client id, name and user id, with no entity id or
 * audit fields.
 */
using System;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public abstract class FavoriteListExcelDtoBase
    {
        public string? ClientId { get; set; }
        public string Name { get; set; } = null!;
        public Guid UserId { get; set; }
    }
}
