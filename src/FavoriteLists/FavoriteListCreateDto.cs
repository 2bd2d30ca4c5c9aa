/*
 * Concrete create input for favorite lists. All of its fields come from FavoriteListCreateDtoBase.
 */
namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public class FavoriteListCreateDto : FavoriteListCreateDtoBase
    {
    }
}
