/*
 * Concrete update input for favorites.
 */
namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public class FavoriteUpdateDto : FavoriteUpdateDtoBase
    {
    }
}
