/*
 * Pairs a favorite with its list. FavoriteList is nullable, which matches the favorite's nullable
 * FavoriteListId.
 */
using Ixtetor.Galralin.UserFavorites.FavoriteLists;

namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public abstract class FavoriteWithNavigationPropertiesDtoBase
    {
        public FavoriteDto Favorite { get; set; } = null!;
        public FavoriteListDto? FavoriteList { get; set; }
        
    }
}
