/*
 * Mapperly writes the bodies of these partial extension methods, copying members by name between
 * entities and DTOs. With RequiredMappingStrategy.None it reports no member that lacks a partner,
 * so such members keep their default or current value.
 */
using Ixtetor.Galralin.UserFavorites.FavoriteLists;
using Ixtetor.Galralin.UserFavorites.Favorites;
using Ixtetor.Galralin.UserFavorites.MyFavoriteLists;
using Ixtetor.Galralin.UserFavorites.MyFavorites;
using Riok.Mapperly.Abstractions;

namespace Ixtetor.Galralin.UserFavorites.Shared;

[Mapper(RequiredMappingStrategy = RequiredMappingStrategy.None)]
public static partial class UserFavoritesMapper
{
    public static partial FavoriteListDto ToDto(this FavoriteList source);

    public static partial FavoriteListExcelDto ToExcelDto(this FavoriteList source);

    public static partial MyFavoriteListDto ToMyDto(this FavoriteList source);

    public static partial FavoriteList ToEntity(this FavoriteListCreateDto source);

    /// <summary>
    /// The extra userId argument fills the entity's UserId, matched by name.
    /// </summary>
    public static partial FavoriteList ToEntity(this MyFavoriteListCreateDto source, Guid userId);

    /// <summary>
    /// Copies onto the tracked entity in place, so the next save sees the changes and keeps the
    /// members the DTO lacks.
    /// </summary>
    public static partial void MapTo(this FavoriteListUpdateDto source, [MappingTarget] FavoriteList target);

    public static partial void MapTo(this MyFavoriteListUpdateDto source, [MappingTarget] FavoriteList target);

    public static partial FavoriteDto ToDto(this Favorite source);

    public static partial FavoriteExcelDto ToExcelDto(this Favorite source);

    public static partial MyFavoriteDto ToMyDto(this Favorite source);

    public static partial Favorite ToEntity(this FavoriteCreateDto source);

    public static partial Favorite ToEntity(this MyFavoriteCreateDto source, Guid userId);

    public static partial void MapTo(this FavoriteUpdateDto source, [MappingTarget] Favorite target);

    public static partial void MapTo(this MyFavoriteUpdateDto source, [MappingTarget] Favorite target);
}
