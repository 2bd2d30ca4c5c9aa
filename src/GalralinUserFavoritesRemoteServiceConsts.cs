/*
 * Names for this module: RemoteServiceName in Pascal case and ModuleName in camel case.
 */
namespace Ixtetor.Galralin.UserFavorites
{
    public class GalralinUserFavoritesRemoteServiceConsts
    {
        public const string RemoteServiceName = "UserFavorites";
        public const string ModuleName = "userFavorites";
    }
}
