// Stand-in for the maker's Ixtetor.Galralin framework.
#nullable disable

namespace Ixtetor.Galralin.Domain.Entities;

public interface IHasConcurrencyStamp
{
    string ConcurrencyStamp { get; set; }
}
