// Framework stand-in.
#nullable disable

namespace Ixtetor.Galralin.Domain.Entities;

public interface IHasConcurrencyStamp
{
    string ConcurrencyStamp { get; set; }
}
