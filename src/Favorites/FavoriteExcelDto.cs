/*
 * Concrete row type for the favorites spreadsheet export.
 */
namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public class FavoriteExcelDto : FavoriteExcelDtoBase
    {
    }
}
