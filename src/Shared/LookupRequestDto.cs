/*
 * Concrete lookup request, taken by GetFavoriteListLookupAsync.
 */
namespace Ixtetor.Galralin.UserFavorites.Shared
{
    public class LookupRequestDto : LookupRequestDtoBase
    {
    }
}
