// Framework stand-in.
using Ixtetor.Galralin.Localization;

namespace Ixtetor.Galralin.Authorization.Permissions;

public class PermissionDefinitionManager : IPermissionDefinitionContext
{
    public List<PermissionGroupDefinition> Groups { get; } = [];

    public PermissionDefinitionManager(IEnumerable<PermissionDefinitionProvider> providers)
    {
        foreach (var provider in providers)
        {
            provider.Define(this);
        }
    }

    public PermissionGroupDefinition AddGroup(string name, LocalizableString? displayName = null)
    {
        Groups.Add(new PermissionGroupDefinition(name));
        return Groups[^1];
    }

    public PermissionDefinition? GetOrNull(string name) => GetPermissions().FirstOrDefault(p => p.Name == name);

    public IEnumerable<PermissionDefinition> GetPermissions() => Groups.SelectMany(g => g.Permissions).SelectMany(WithChildren);

    private static IEnumerable<PermissionDefinition> WithChildren(PermissionDefinition permission) =>
        permission.Children.SelectMany(WithChildren).Prepend(permission);
}
