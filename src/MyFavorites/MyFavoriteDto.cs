/*
 * Favorite as the narrower service returns it: extensible audited entity fields keyed by Guid,
 * plus the name, object type, optional list id and concurrency stamp.
 */
using System;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Domain.Entities;

namespace Ixtetor.Galralin.UserFavorites.MyFavorites;

public class MyFavoriteDto : ExtensibleFullAuditedEntityDto<Guid>, IHasConcurrencyStamp
{
    public string Name { get; set; }
    public string ObjectType { get; set; }
    public Guid? FavoriteListId { get; set; }
    public string ConcurrencyStamp { get; set; }
}
