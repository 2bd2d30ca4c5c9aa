// Stand-in for the maker's Ixtetor.Galralin framework.
namespace Ixtetor.Galralin.Authorization.Permissions;

public abstract class PermissionDefinitionProvider
{
    public abstract void Define(IPermissionDefinitionContext context);
}
