// Framework stand-in.
using Microsoft.AspNetCore.Mvc;

namespace Ixtetor.Galralin.Content;

public class RemoteStreamContent : FileStreamResult, IRemoteStreamContent
{
    public RemoteStreamContent(Stream stream, string fileName, string contentType)
        : base(stream, contentType)
    {
        FileDownloadName = fileName;
    }

    public string? FileName => FileDownloadName;

    public Stream GetStream() => FileStream;
}
