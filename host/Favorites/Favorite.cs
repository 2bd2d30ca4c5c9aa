using System.ComponentModel.DataAnnotations;
using Ixtetor.Galralin.Domain.Entities.Auditing;

namespace Ixtetor.Galralin.UserFavorites.Favorites;

/// <summary>
/// A user's favourite object; FavoriteListId is a plain column that may name no list.
/// </summary>
public class Favorite : FullAuditedAggregateRoot<Guid>
{
    [MaxLength(128)]
    public string? ClientId { get; set; }

    [MaxLength(128)]
    public string Name { get; set; } = null!;

    [MaxLength(512)]
    public string ObjectType { get; set; } = null!;

    public Guid UserId { get; set; }

    public string? Description { get; set; }

    public Guid? FavoriteListId { get; set; }
}
