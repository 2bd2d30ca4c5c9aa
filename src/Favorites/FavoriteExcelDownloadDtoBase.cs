/*
 * Input for the favorites spreadsheet download: the download token, a free-text filter, and
 * optional filters on client, name, object type, user and list.
 */
using System;

namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public abstract class FavoriteExcelDownloadDtoBase
    {
        public string DownloadToken { get; set; } = null!;

        public string? FilterText { get; set; }

        public string? ClientId { get; set; }
        public string? Name { get; set; }

        public string? ObjectType { get; set; }

        public Guid? UserId { get; set; }

        public Guid? FavoriteListId { get; set; }

        public FavoriteExcelDownloadDtoBase()
        {

        }
    }
}
