/*
 * Input for the favorite-list spreadsheet download: a download token, plus optional free-text,
 * client, name and user filters.
 */
using System;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public abstract class FavoriteListExcelDownloadDtoBase
    {
        public string DownloadToken { get; set; } = null!;

        public string? FilterText { get; set; }

        public string? ClientId { get; set; }
        public string? Name { get; set; }

        public Guid? UserId { get; set; }

        public FavoriteListExcelDownloadDtoBase()
        {

        }
    }
}
