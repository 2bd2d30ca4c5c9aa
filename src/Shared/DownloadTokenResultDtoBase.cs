/*
 * Holds the token string that GetDownloadTokenAsync returns.
 */
namespace Ixtetor.Galralin.UserFavorites.Shared
{
    public abstract class DownloadTokenResultDtoBase
    {
        public string Token { get; set; } = null!;
    }
}
