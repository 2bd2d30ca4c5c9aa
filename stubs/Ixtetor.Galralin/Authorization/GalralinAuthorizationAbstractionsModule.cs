// Stand-in for the maker's Ixtetor.Galralin framework.
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.Authorization;

public class GalralinAuthorizationAbstractionsModule : GalralinModule
{
}
