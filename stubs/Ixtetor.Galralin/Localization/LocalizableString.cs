// Stand-in for the maker's Ixtetor.Galralin framework.
namespace Ixtetor.Galralin.Localization;

public record LocalizableString(Type ResourceType, string Name)
{
    public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
}
