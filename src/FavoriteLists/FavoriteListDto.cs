/*
 * Concrete read model returned for a favorite list. Its fields live in FavoriteListDtoBase.
 */
namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public class FavoriteListDto : FavoriteListDtoBase
    {
    }
}
