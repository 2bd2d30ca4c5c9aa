/*
 * Concrete input for the favorite-list spreadsheet download. Its members come from the base class.
 */
namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public class FavoriteListExcelDownloadDto : FavoriteListExcelDownloadDtoBase
    {
    }
}
