// Framework stand-in.
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.Application;

public class GalralinDddApplicationContractsModule : GalralinModule
{
}
