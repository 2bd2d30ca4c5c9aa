/*
 * Lookup item: a key of type TKey and an optional display name.
 */
namespace Ixtetor.Galralin.UserFavorites.Shared
{
    public abstract class LookupDtoBase<TKey>
    {
        public TKey Id { get; set; } = default!;

        public string? DisplayName { get; set; }
    }
}
