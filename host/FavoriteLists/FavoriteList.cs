/*
 * A list owned by the user in UserId, with ClientId and Name each capped at 128 characters by
 * MaxLength.
 */
using System.ComponentModel.DataAnnotations;
using Ixtetor.Galralin.Domain.Entities.Auditing;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists;

public class FavoriteList : FullAuditedAggregateRoot<Guid>
{
    [MaxLength(128)]
    public string? ClientId { get; set; }

    [MaxLength(128)]
    public string Name { get; set; } = null!;

    public Guid UserId { get; set; }
}
