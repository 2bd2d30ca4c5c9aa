// Stand-in for the maker's Ixtetor.Galralin framework.
using Ixtetor.Galralin.Localization;

namespace Ixtetor.Galralin.Authorization.Permissions;

/// <summary>
/// Runs every registered provider once and keeps the permission tree they define.
/// </summary>
public class PermissionDefinitionManager : IPermissionDefinitionContext
{
    private readonly Dictionary<string, PermissionDefinition> _permissions = [];

    public List<PermissionGroupDefinition> Groups { get; } = [];

    public PermissionDefinitionManager(IEnumerable<PermissionDefinitionProvider> providers)
    {
        foreach (var provider in providers)
        {
            provider.Define(this);
        }
        Groups.SelectMany(g => g.Permissions).ToList().ForEach(Add);
    }

    public PermissionGroupDefinition AddGroup(string name, LocalizableString? displayName = null)
    {
        Groups.Add(new PermissionGroupDefinition(name));
        return Groups[^1];
    }

    public PermissionDefinition? GetOrNull(string name) => _permissions.GetValueOrDefault(name);

    public IEnumerable<PermissionDefinition> GetPermissions() => _permissions.Values;

    private void Add(PermissionDefinition permission)
    {
        _permissions[permission.Name] = permission;
        permission.Children.ForEach(Add);
    }
}
