using Ixtetor.Galralin.Domain.Entities.Auditing;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists;

public class FavoriteList : FullAuditedAggregateRoot<Guid>
{
    public string? ClientId { get; set; }

    public string Name { get; set; } = null!;

    public Guid UserId { get; set; }
}
