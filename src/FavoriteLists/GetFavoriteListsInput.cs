/*
 * Concrete query input for listing favorite lists.
 */
namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public class GetFavoriteListsInput : GetFavoriteListsInputBase
    {
    }
}
