/*
 * Concrete create input for favorites. Its fields come from FavoriteCreateDtoBase.
 */
namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public class FavoriteCreateDto : FavoriteCreateDtoBase
    {
    }
}
