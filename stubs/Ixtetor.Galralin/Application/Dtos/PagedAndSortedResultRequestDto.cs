// Stand-in for the maker's Ixtetor.Galralin framework.
namespace Ixtetor.Galralin.Application.Dtos;

public class PagedAndSortedResultRequestDto : PagedResultRequestDto
{
    public string? Sorting { get; set; }
}
