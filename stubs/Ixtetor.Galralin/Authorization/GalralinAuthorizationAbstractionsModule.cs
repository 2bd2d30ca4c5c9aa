// Framework stand-in.
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.Authorization;

public class GalralinAuthorizationAbstractionsModule : GalralinModule
{
}
