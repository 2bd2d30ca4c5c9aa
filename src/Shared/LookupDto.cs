/*
 * Concrete lookup item with a key and a display name.
 */
namespace Ixtetor.Galralin.UserFavorites.Shared
{
    public class LookupDto<TKey>: LookupDtoBase<TKey>
    {
    }
}
