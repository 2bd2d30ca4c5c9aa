/*
 * Concrete input for the favorites spreadsheet download.
 */
namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public class FavoriteExcelDownloadDto : FavoriteExcelDownloadDtoBase
    {
    }
}
