// Stand-in for the maker's Ixtetor.Galralin framework.
namespace Ixtetor.Galralin.Application.Dtos;

public class ExtensibleFullAuditedEntityDto<TKey> : FullAuditedEntityDto<TKey>
{
    public Dictionary<string, object?> ExtraProperties { get; set; } = [];
}
