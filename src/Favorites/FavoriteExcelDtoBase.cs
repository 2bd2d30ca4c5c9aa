/*
 * One exported favorite row. Unlike FavoriteDto, it has no id, audit fields, list id or stamp.
 */
using System;

namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public abstract class FavoriteExcelDtoBase
    {
        public string? ClientId { get; set; }
        public string Name { get; set; } = null!;
        public string ObjectType { get; set; } = null!;
        public Guid UserId { get; set; }
        public string? Description { get; set; }
    }
}
