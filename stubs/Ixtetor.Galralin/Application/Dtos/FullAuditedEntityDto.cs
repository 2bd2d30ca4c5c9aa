// Framework stand-in.
namespace Ixtetor.Galralin.Application.Dtos;

public class FullAuditedEntityDto<TKey>
{
    public TKey Id { get; set; } = default!;
    public DateTime CreationTime { get; set; }
    public Guid? CreatorId { get; set; }
    public DateTime? LastModificationTime { get; set; }
    public Guid? LastModifierId { get; set; }
    public bool IsDeleted { get; set; }
    public Guid? DeleterId { get; set; }
    public DateTime? DeletionTime { get; set; }
}
