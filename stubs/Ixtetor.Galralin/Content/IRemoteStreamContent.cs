// Framework stand-in.
namespace Ixtetor.Galralin.Content;

public interface IRemoteStreamContent
{
    string? FileName { get; }

    string ContentType { get; }

    Stream GetStream();
}
