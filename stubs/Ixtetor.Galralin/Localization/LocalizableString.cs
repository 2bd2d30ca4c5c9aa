// Framework stand-in.
namespace Ixtetor.Galralin.Localization;

public record LocalizableString(Type ResourceType, string Name)
{
    public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
}
