// Framework stand-in.
using Microsoft.Extensions.Configuration;

namespace Ixtetor.Galralin.Authorization.Permissions;

public class PermissionChecker(PermissionDefinitionManager definitions, IConfiguration configuration)
{
    /// <summary>
    /// A permission counts when it is defined, granted in PermissionGrants:{userId}, and its parent counts too.
    /// </summary>
    public bool IsGranted(Guid? userId, string name)
    {
        var permission = definitions.GetOrNull(name);
        var granted = configuration.GetSection($"PermissionGrants:{userId}").Get<string[]>() ?? [];
        return userId != null && permission != null && Counts(permission, granted);
    }

    private static bool Counts(PermissionDefinition? permission, string[] granted) =>
        permission == null || granted.Contains(permission.Name) && Counts(permission.Parent, granted);
}
