// Framework stand-in.
namespace Ixtetor.Galralin.Domain.Entities.Auditing;

public abstract class FullAuditedAggregateRoot<TKey> : IHasConcurrencyStamp
{
    public TKey Id { get; set; } = default!;
    public DateTime CreationTime { get; set; }
    public Guid? CreatorId { get; set; }
    public DateTime? LastModificationTime { get; set; }
    public Guid? LastModifierId { get; set; }
    public bool IsDeleted { get; set; }
    public Guid? DeleterId { get; set; }
    public DateTime? DeletionTime { get; set; }
    public string ConcurrencyStamp { get; set; } = Guid.NewGuid().ToString("N");
}
