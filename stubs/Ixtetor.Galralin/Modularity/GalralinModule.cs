// Stand-in for the maker's Ixtetor.Galralin framework.
namespace Ixtetor.Galralin.Modularity;

public abstract class GalralinModule
{
}
