// Framework stand-in.
namespace Ixtetor.Galralin.Authorization.Permissions;

public abstract class PermissionDefinitionProvider
{
    public abstract void Define(IPermissionDefinitionContext context);
}
