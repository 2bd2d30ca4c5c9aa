/*
 * Paged lookup request with an optional text filter.
 */
using Ixtetor.Galralin.Application.Dtos;

namespace Ixtetor.Galralin.UserFavorites.Shared
{
    public abstract class LookupRequestDtoBase: PagedResultRequestDto
    {
        public string? Filter { get; set; }

        public LookupRequestDtoBase()
        {
            // MaxResultCount starts at MaxMaxResultCount, and any value the caller sets after
            // construction replaces it.
            MaxResultCount = MaxMaxResultCount;
        }
    }
}
