// Stand-in for the maker's Ixtetor.Galralin framework.
namespace Ixtetor.Galralin.Content;

public interface IRemoteStreamContent
{
    string? FileName { get; }

    string ContentType { get; }

    Stream GetStream();
}
