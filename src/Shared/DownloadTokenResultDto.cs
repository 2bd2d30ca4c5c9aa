/*
 * Concrete result type that carries a download token.
 */
namespace Ixtetor.Galralin.UserFavorites.Shared
{
    public class DownloadTokenResultDto : DownloadTokenResultDtoBase
    {
    }
}
