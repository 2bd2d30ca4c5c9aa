/*
 * Concrete read model for a single favorite.
 */
namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public class FavoriteDto : FavoriteDtoBase
    {
    }
}
