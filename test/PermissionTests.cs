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
        var definitions = factory.Services.GetRequiredService<PermissionDefinitionManager>();

        var group = Assert.Single(definitions.Groups);
        Assert.Equal(UserFavoritesPermissions.GroupName, group.Name);
        Assert.Equal([UserFavoritesPermissions.FavoriteLists.Default, UserFavoritesPermissions.Favorites.Default], group.Permissions.Select(p => p.Name));
        foreach (var permission in group.Permissions)
        {
            Assert.Equal(["Create", "Edit", "Delete"], permission.Children.Select(c => c.Name[(permission.Name.Length + 1)..]));
            Assert.All(permission.Children, c => Assert.Same(permission, c.Parent));
        }
        Assert.Equal(definitions.GetPermissions().Select(p => p.Name).Append(group.Name).Order(), UserFavoritesPermissions.GetAll().Order());
    }

    [Fact]
    public async Task A_permission_counts_only_when_granted_under_a_granted_parent()
    {
        const string lists = "api/userFavorites/favorite-lists";
        var checker = factory.Services.GetRequiredService<PermissionChecker>();

        Assert.Equal(Unauthorized, (await factory.ClientFor(null).GetAsync(lists)).StatusCode);
        Assert.Equal(Forbidden, (await factory.ClientFor(Guid.NewGuid()).GetAsync(lists)).StatusCode);
        Assert.Equal(Forbidden, (await factory.ClientFor(UserFavoritesFactory.ChildOnly).PostAsJsonAsync(lists, new { Name = "A" })).StatusCode);
        Assert.False(checker.IsGranted(UserFavoritesFactory.ChildOnly, UserFavoritesPermissions.FavoriteLists.Create));
        Assert.False(checker.IsGranted(UserFavoritesFactory.Admin, "UserFavorites.Undefined"));
        Assert.True(checker.IsGranted(UserFavoritesFactory.Admin, UserFavoritesPermissions.FavoriteLists.Create));
    }
}
