/*
 * Concrete result type for a favorite together with its list.
 */
namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public class FavoriteWithNavigationPropertiesDto : FavoriteWithNavigationPropertiesDtoBase
    {
    }
}
