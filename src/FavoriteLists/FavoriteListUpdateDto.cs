/*
 * Concrete update input for favorite lists. Its fields come from FavoriteListUpdateDtoBase.
 */
namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public class FavoriteListUpdateDto : FavoriteListUpdateDtoBase
    {
    }
}
