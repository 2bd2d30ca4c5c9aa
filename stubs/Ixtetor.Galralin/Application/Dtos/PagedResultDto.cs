// Framework stand-in.
namespace Ixtetor.Galralin.Application.Dtos;

public class PagedResultDto<T>
{
    public long TotalCount { get; set; }

    public IReadOnlyList<T> Items { get; set; } = [];
}
