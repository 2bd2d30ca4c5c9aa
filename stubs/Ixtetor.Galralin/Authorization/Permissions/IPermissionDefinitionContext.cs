// Framework stand-in.
using Ixtetor.Galralin.Localization;

namespace Ixtetor.Galralin.Authorization.Permissions;

public interface IPermissionDefinitionContext
{
    PermissionGroupDefinition AddGroup(string name, LocalizableString? displayName = null);
}
