/*
 * Permission names kept as string constants built by concatenation, plus GetAll, which collects
 * them by reflection. For example, FavoriteLists.Edit is "UserFavorites.FavoriteLists.Edit".
 */
using Ixtetor.Galralin.Reflection;

namespace Ixtetor.Galralin.UserFavorites.Permissions;

public class UserFavoritesPermissions
{
    public const string GroupName = "UserFavorites";

    /// <summary>
    /// Reads the constants through ReflectionHelper instead of keeping a hand-written array.
    /// </summary>
    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(UserFavoritesPermissions));
    }

    public static class FavoriteLists
    {
        /// <summary>
        /// Default is the parent name, and each action name appends a suffix to it. Renaming
        /// GroupName therefore changes all eight names in the nested classes.
        /// </summary>
        public const string Default = GroupName + ".FavoriteLists";
        public const string Edit = Default + ".Edit";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }

    public static class Favorites
    {
        public const string Default = GroupName + ".Favorites";
        public const string Edit = Default + ".Edit";
        public const string Create = Default + ".Create";
        public const string Delete = Default + ".Delete";
    }
}
