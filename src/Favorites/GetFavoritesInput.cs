/*
 * Concrete query input for listing favorites.
 */
namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public class GetFavoritesInput : GetFavoritesInputBase
    {
    }
}
