// Framework stand-in.
namespace Ixtetor.Galralin.Application.Dtos;

public class ExtensibleFullAuditedEntityDto<TKey> : FullAuditedEntityDto<TKey>
{
    public Dictionary<string, object?> ExtraProperties { get; set; } = [];
}
