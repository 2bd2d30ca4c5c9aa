using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.UserFavorites
{
    /// <summary>
    /// The module of the names that the domain and the contracts share, such as the localization resource.
    /// </summary>
    public class GalralinUserFavoritesDomainSharedModule : GalralinModule
    {

    }
}
