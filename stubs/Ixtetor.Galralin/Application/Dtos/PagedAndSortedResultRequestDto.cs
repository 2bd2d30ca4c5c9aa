// Framework stand-in.
namespace Ixtetor.Galralin.Application.Dtos;

public class PagedAndSortedResultRequestDto : PagedResultRequestDto
{
    public string? Sorting { get; set; }
}
