// Stand-in for the maker's Ixtetor.Galralin framework.
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.Application;

public class GalralinDddApplicationContractsModule : GalralinModule
{
}
