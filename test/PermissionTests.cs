/*
 * Checks that the permission definitions, as registered through the module graph, form the
 * expected tree and match UserFavoritesPermissions.GetAll. It also checks enforcement over HTTP:
 * 401 without a user, 403 without a grant, and 403 for a child permission whose parent is not
 * granted.
 */
using System.Net.Http.Json;
using Ixtetor.Galralin.Authorization.Permissions;
using Ixtetor.Galralin.UserFavorites.Permissions;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.UserFavorites.Tests;

public class PermissionTests(UserFavoritesFactory factory) : IClassFixture<UserFavoritesFactory>
{
    [Fact]
    public void The_module_graph_defines_the_permission_tree()
    {
        // The module graph must yield exactly one permission group.
        var group = Assert.Single(factory.Services.GetRequiredService<PermissionDefinitionManager>().Groups);

        // Each child name loses its parent's name and the dot. For example,
        // "UserFavorites.FavoriteLists.Create" under "UserFavorites.FavoriteLists" (27 characters)
        // is cut from index 28, which gives "Create".
        var tree = group.Permissions.Select(p => p.Name + ":" + string.Join(",", p.Children.Select(c => c.Name[(c.Parent!.Name.Length + 1)..])));
        Assert.Equal(["UserFavorites.FavoriteLists:Create,Edit,Delete", "UserFavorites.Favorites:Create,Edit,Delete"], tree);
        // The group name, the top-level permissions and their children, compared in sorted order,
        // must equal the declared constants.
        var names = group.Permissions.SelectMany(p => p.Children.Prepend(p)).Select(p => p.Name).Append(group.Name);
        Assert.Equal(names.Order(), UserFavoritesPermissions.GetAll().Order());
    }

    [Fact]
    public async Task A_permission_counts_only_when_granted_under_a_granted_parent()
    {
        const string lists = UserFavoritesFactory.Api + "favorite-lists";

        // No user id gives 401, while a user without grants gets 403.
        Assert.Equal(Unauthorized, (await factory.ClientFor(null).GetAsync(lists)).StatusCode);
        Assert.Equal(Forbidden, (await factory.ClientFor(Guid.NewGuid()).GetAsync(lists)).StatusCode);
        // ChildOnly holds only FavoriteLists.Create through configuration, and without the parent
        // both the endpoint and the checker refuse it.
        Assert.Equal(Forbidden, (await factory.ClientFor(UserFavoritesFactory.ChildOnly).PostAsJsonAsync(lists, new { Name = "A" })).StatusCode);
        Assert.False(factory.Services.GetRequiredService<PermissionChecker>().IsGranted(UserFavoritesFactory.ChildOnly, UserFavoritesPermissions.FavoriteLists.Create));
        Assert.Equal(OK, (await factory.ClientFor(UserFavoritesFactory.Admin).PostAsJsonAsync(lists, new { Name = "A" })).StatusCode);
    }
}
