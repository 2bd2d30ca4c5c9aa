// Framework stand-in.
namespace Ixtetor.Galralin.Modularity;

public abstract class GalralinModule
{
}
