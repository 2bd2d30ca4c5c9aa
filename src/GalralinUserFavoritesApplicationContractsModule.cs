/*
 * Module class for the user-favorites contracts. Its body is empty, so its only content is the
 * DependsOn list of three modules.
 */
using Ixtetor.Galralin.Application;
using Ixtetor.Galralin.Authorization;
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.UserFavorites
{
    [DependsOn(
        typeof(GalralinUserFavoritesDomainSharedModule),
        typeof(GalralinDddApplicationContractsModule),
        typeof(GalralinAuthorizationAbstractionsModule)
        )]
    public class GalralinUserFavoritesApplicationContractsModule : GalralinModule
    {

    }
}
