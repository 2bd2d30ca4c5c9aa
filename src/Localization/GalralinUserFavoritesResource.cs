namespace Ixtetor.Galralin.UserFavorites.Localization
{
    /// <summary>
    /// Names the localization resource of the module's texts, such as the permission display names.
    /// </summary>
    public class GalralinUserFavoritesResource
    {
    }
}
