// Framework stand-in.
using Ixtetor.Galralin.Localization;
using Ixtetor.Galralin.MultiTenancy;

namespace Ixtetor.Galralin.Authorization.Permissions;

public class PermissionGroupDefinition(string name)
{
    public string Name { get; } = name;
    public List<PermissionDefinition> Permissions { get; } = [];

    public PermissionDefinition AddPermission(string name, LocalizableString? displayName, MultiTenancySides multiTenancySide)
    {
        var permission = new PermissionDefinition(name, null);
        Permissions.Add(permission);
        return permission;
    }
}
