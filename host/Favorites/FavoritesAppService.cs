/*
 * Serves paging, lookup, editing and spreadsheet export of favourites across all users, with the
 * same permission and download-token scheme as the list service. Queries from Filter go through
 * the shared base helpers. The reads with navigation properties then load the matching lists in
 * one more query and pair each favourite with its list, or with none.
 */
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Content;
using Ixtetor.Galralin.UserFavorites.EntityFrameworkCore;
using Ixtetor.Galralin.UserFavorites.FavoriteLists;
using Ixtetor.Galralin.UserFavorites.Permissions;
using Ixtetor.Galralin.UserFavorites.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Distributed;

namespace Ixtetor.Galralin.UserFavorites.Favorites;

[Authorize(UserFavoritesPermissions.Favorites.Default)]
[Route("api/" + GalralinUserFavoritesRemoteServiceConsts.ModuleName + "/favorites")]
public class FavoritesAppService(UserFavoritesDbContext dbContext, IDistributedCache cache)
    : UserFavoritesAppService(dbContext), IFavoritesAppService
{
    [HttpGet]
    public async Task<PagedResultDto<FavoriteWithNavigationPropertiesDto>> GetListAsync([FromQuery] GetFavoritesInput input)
    {
        var query = Filter(input.FilterText, input.ClientId, input.Name, input.ObjectType, input.UserId, input.FavoriteListId);
        // Pages the entities unmapped (x => x) so WithNavigationPropertiesAsync can still read
        // FavoriteListId, then keeps the page's TotalCount and swaps in the paired items.
        var page = await GetPageAsync(query, input, input.Sorting, x => x);
        return new PagedResultDto<FavoriteWithNavigationPropertiesDto> { TotalCount = page.TotalCount, Items = await WithNavigationPropertiesAsync(page.Items) };
    }

    /// <summary>
    /// Reuses the batch pairing with a one-element list; it returns one item per favourite, so [0]
    /// always exists.
    /// </summary>
    [HttpGet("with-navigation-properties/{id}")]
    public async Task<FavoriteWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id) =>
        (await WithNavigationPropertiesAsync([await GetEntityAsync(DbContext.Favorites, id)]))[0];

    [HttpGet("{id}")]
    public async Task<FavoriteDto> GetAsync(Guid id) => (await GetEntityAsync(DbContext.Favorites, id)).ToDto();

    /// <summary>
    /// Returns the lists of all users, sorted by Name ascending; a null Filter returns every list
    /// not deleted, paged by the input's SkipCount and MaxResultCount.
    /// </summary>
    [HttpGet("favorite-list-lookup")]
    public Task<PagedResultDto<LookupDto<Guid>>> GetFavoriteListLookupAsync([FromQuery] LookupRequestDto input) =>
        GetPageAsync(DbContext.FavoriteLists.Where(x => input.Filter == null || x.Name.Contains(input.Filter)), input,
            nameof(FavoriteList.Name), x => new LookupDto<Guid> { Id = x.Id, DisplayName = x.Name });

    [Authorize(UserFavoritesPermissions.Favorites.Delete)]
    [HttpDelete("{id}")]
    public Task DeleteAsync(Guid id) => DeleteEntityAsync(DbContext.Favorites, id);

    [Authorize(UserFavoritesPermissions.Favorites.Create)]
    [HttpPost]
    public async Task<FavoriteDto> CreateAsync(FavoriteCreateDto input) => (await InsertEntityAsync(input.ToEntity())).ToDto();

    [Authorize(UserFavoritesPermissions.Favorites.Edit)]
    [HttpPut("{id}")]
    public async Task<FavoriteDto> UpdateAsync(Guid id, FavoriteUpdateDto input) =>
        (await UpdateEntityAsync(DbContext.Favorites, id, input.ConcurrencyStamp, input.MapTo)).ToDto();

    [AllowAnonymous]
    [HttpGet("as-excel-file")]
    public Task<IRemoteStreamContent> GetListAsExcelFileAsync([FromQuery] FavoriteExcelDownloadDto input) =>
        GetExcelFileAsync(cache, input.DownloadToken,
            Filter(input.FilterText, input.ClientId, input.Name, input.ObjectType, input.UserId, input.FavoriteListId),
            x => x.ToExcelDto(), "Favorites.xlsx");

    [HttpGet("download-token")]
    public Task<DownloadTokenResultDto> GetDownloadTokenAsync() => IssueDownloadTokenAsync(cache);

    /// <summary>
    /// Null arguments switch their clause off; filterText alone searches four columns at once, so
    /// "lamp" matches a favourite whose Name, ObjectType, ClientId or Description contains it.
    /// </summary>
    private IQueryable<Favorite> Filter(string? filterText, string? clientId, string? name, string? objectType, Guid? userId, Guid? favoriteListId) =>
        DbContext.Favorites
            .Where(x => filterText == null || x.ClientId!.Contains(filterText) || x.Name.Contains(filterText)
                || x.ObjectType.Contains(filterText) || x.Description!.Contains(filterText))
            .Where(x => clientId == null || x.ClientId!.Contains(clientId))
            .Where(x => name == null || x.Name.Contains(name))
            .Where(x => objectType == null || x.ObjectType.Contains(objectType))
            .Where(x => userId == null || x.UserId == userId)
            .Where(x => favoriteListId == null || x.FavoriteListId == favoriteListId);

    /// <summary>
    /// Pairs each favourite with its list; a list id that names no list, or a deleted one, gives none.
    /// </summary>
    private async Task<List<FavoriteWithNavigationPropertiesDto>> WithNavigationPropertiesAsync(IReadOnlyList<Favorite> favorites)
    {
        // Deferred and may hold nulls; EF Core sends the Contains below as a single query for the
        // whole page, and null ids match no list.
        var listIds = favorites.Select(x => x.FavoriteListId);
        // List ids are unique, so ToDictionaryAsync meets no duplicate key even when several
        // favourites share a list.
        var lists = await DbContext.FavoriteLists.Where(x => listIds.Contains(x.Id)).ToDictionaryAsync(x => x.Id);
        // Keeps the order of the incoming favourites, so a page stays in its sorted order.
        return favorites.Select(x => new FavoriteWithNavigationPropertiesDto
        {
            Favorite = x.ToDto(),
            FavoriteList = x.FavoriteListId is Guid listId && lists.TryGetValue(listId, out var list) ? list.ToDto() : null
        }).ToList();
    }
}
