/*
 * Registers the user-favorites permission tree: one group, two parent permissions for favorite
 * lists and favorites, and Create, Edit and Delete children under each parent. The permission
 * names come from UserFavoritesPermissions. The display text comes from L, which wraps a key as a
 * localizable string on GalralinUserFavoritesResource.
 */
using Ixtetor.Galralin.Authorization.Permissions;
using Ixtetor.Galralin.Localization;
using Ixtetor.Galralin.MultiTenancy;
using Ixtetor.Galralin.UserFavorites.Localization;

namespace Ixtetor.Galralin.UserFavorites.Permissions;

public class UserFavoritesPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
        var myGroup = context.AddGroup(UserFavoritesPermissions.GroupName, L("Permission:UserFavorites"));
        // Each of the eight permissions registered here passes MultiTenancySides.Both instead of
        // naming a single side.
        var favoriteListsPermission = myGroup.AddPermission(UserFavoritesPermissions.FavoriteLists.Default, L("Permission:FavoriteLists"), MultiTenancySides.Both);
        // Children are added through the object that AddPermission returns, so each parent must be
        // added first. The same "Permission:Create", "Permission:Edit" and "Permission:Delete"
        // keys serve both parents.
        favoriteListsPermission.AddChild(UserFavoritesPermissions.FavoriteLists.Create, L("Permission:Create"), MultiTenancySides.Both);
        favoriteListsPermission.AddChild(UserFavoritesPermissions.FavoriteLists.Edit, L("Permission:Edit"), MultiTenancySides.Both);
        favoriteListsPermission.AddChild(UserFavoritesPermissions.FavoriteLists.Delete, L("Permission:Delete"), MultiTenancySides.Both);
        var favoritesPermission = myGroup.AddPermission(UserFavoritesPermissions.Favorites.Default, L("Permission:Favorites"), MultiTenancySides.Both);
        favoritesPermission.AddChild(UserFavoritesPermissions.Favorites.Create, L("Permission:Create"), MultiTenancySides.Both);
        favoritesPermission.AddChild(UserFavoritesPermissions.Favorites.Edit, L("Permission:Edit"), MultiTenancySides.Both);
        favoritesPermission.AddChild(UserFavoritesPermissions.Favorites.Delete, L("Permission:Delete"), MultiTenancySides.Both);
    }

    /// <summary>
    /// Builds display text from a resource key such as "Permission:Favorites".
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<GalralinUserFavoritesResource>(name);
    }
}
