/*
 * Concrete row type for the favorite-list spreadsheet export.
 */
namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public class FavoriteListExcelDto : FavoriteListExcelDtoBase
    {
    }
}
