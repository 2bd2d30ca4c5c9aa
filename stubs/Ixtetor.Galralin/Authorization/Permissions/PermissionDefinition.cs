// Framework stand-in.
using Ixtetor.Galralin.Localization;
using Ixtetor.Galralin.MultiTenancy;

namespace Ixtetor.Galralin.Authorization.Permissions;

public class PermissionDefinition(string name, PermissionDefinition? parent)
{
    public string Name { get; } = name;
    public PermissionDefinition? Parent { get; } = parent;
    public List<PermissionDefinition> Children { get; } = [];

    public PermissionDefinition AddChild(string name, LocalizableString? displayName, MultiTenancySides multiTenancySide)
    {
        var child = new PermissionDefinition(name, this);
        Children.Add(child);
        return child;
    }
}
