/*
 * Exposes paging, reading, creating, changing, deleting and spreadsheet export over every user's
 * favourite lists, not only the caller's. Each action hands an entity set or the query from Filter
 * to the shared base helpers and maps the result to DTOs. The export endpoint admits anonymous
 * callers, so a client first fetches a token from download-token and passes it as DownloadToken
 * within five minutes.
 */
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Content;
using Ixtetor.Galralin.UserFavorites.EntityFrameworkCore;
using Ixtetor.Galralin.UserFavorites.Permissions;
using Ixtetor.Galralin.UserFavorites.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Caching.Distributed;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists;

/// <summary>
/// Every action needs this policy; an action's own Authorize adds its policy on top, and
/// AllowAnonymous on the export skips both.
/// </summary>
[Authorize(UserFavoritesPermissions.FavoriteLists.Default)]
[Route("api/" + GalralinUserFavoritesRemoteServiceConsts.ModuleName + "/favorite-lists")]
public class FavoriteListsAppService(UserFavoritesDbContext dbContext, IDistributedCache cache)
    : UserFavoritesAppService(dbContext), IFavoriteListsAppService
{
    [HttpGet]
    public Task<PagedResultDto<FavoriteListDto>> GetListAsync([FromQuery] GetFavoriteListsInput input) =>
        GetPageAsync(Filter(input.FilterText, input.ClientId, input.Name, input.UserId), input, input.Sorting, x => x.ToDto());

    [HttpGet("{id}")]
    public async Task<FavoriteListDto> GetAsync(Guid id) => (await GetEntityAsync(DbContext.FavoriteLists, id)).ToDto();

    [Authorize(UserFavoritesPermissions.FavoriteLists.Delete)]
    [HttpDelete("{id}")]
    public Task DeleteAsync(Guid id) => DeleteEntityAsync(DbContext.FavoriteLists, id);

    [Authorize(UserFavoritesPermissions.FavoriteLists.Create)]
    [HttpPost]
    public async Task<FavoriteListDto> CreateAsync(FavoriteListCreateDto input) => (await InsertEntityAsync(input.ToEntity())).ToDto();

    [Authorize(UserFavoritesPermissions.FavoriteLists.Edit)]
    [HttpPut("{id}")]
    public async Task<FavoriteListDto> UpdateAsync(Guid id, FavoriteListUpdateDto input) =>
        (await UpdateEntityAsync(DbContext.FavoriteLists, id, input.ConcurrencyStamp, input.MapTo)).ToDto();

    [AllowAnonymous]
    [HttpGet("as-excel-file")]
    public Task<IRemoteStreamContent> GetListAsExcelFileAsync([FromQuery] FavoriteListExcelDownloadDto input) =>
        GetExcelFileAsync(cache, input.DownloadToken, Filter(input.FilterText, input.ClientId, input.Name, input.UserId),
            x => x.ToExcelDto(), "FavoriteLists.xlsx");

    [HttpGet("download-token")]
    public Task<DownloadTokenResultDto> GetDownloadTokenAsync() => IssueDownloadTokenAsync(cache);

    /// <summary>
    /// Each null argument turns its clause off, and the remaining ones must all hold as substring
    /// matches; for example, filterText "work" with userId set returns that user's lists whose
    /// ClientId or Name contains "work".
    /// </summary>
    private IQueryable<FavoriteList> Filter(string? filterText, string? clientId, string? name, Guid? userId) =>
        DbContext.FavoriteLists
            .Where(x => filterText == null || x.ClientId!.Contains(filterText) || x.Name.Contains(filterText))
            .Where(x => clientId == null || x.ClientId!.Contains(clientId))
            .Where(x => name == null || x.Name.Contains(name))
            .Where(x => userId == null || x.UserId == userId);
}
