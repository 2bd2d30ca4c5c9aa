/*
 * Favorite list as the narrower service returns it: audited Guid-keyed entity fields, a name and a
 * concurrency stamp, with no owner fields.
 */
using System;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Domain.Entities;

namespace Ixtetor.Galralin.UserFavorites.MyFavoriteLists;

public class MyFavoriteListDto : FullAuditedEntityDto<Guid>, IHasConcurrencyStamp
{
    public string Name { get; set; }

    public string ConcurrencyStamp { get; set; }

}
