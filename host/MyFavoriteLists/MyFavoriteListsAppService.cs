/*
 * Lets the signed-in caller page, read, create, change and delete only their own favourite lists.
 * Every action builds on MyLists, so another user's list id gives EntityNotFoundException just as
 * a missing one does.
 */
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.UserFavorites.EntityFrameworkCore;
using Ixtetor.Galralin.UserFavorites.FavoriteLists;
using Ixtetor.Galralin.UserFavorites.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Ixtetor.Galralin.UserFavorites.MyFavoriteLists;

[Authorize]
[Route("api/" + GalralinUserFavoritesRemoteServiceConsts.ModuleName + "/my-favorite-lists")]
public class MyFavoriteListsAppService(UserFavoritesDbContext dbContext)
    : UserFavoritesAppService(dbContext), IMyFavoriteListsAppService
{
    private IQueryable<FavoriteList> MyLists => DbContext.FavoriteLists.Where(x => x.UserId == CurrentUserId);

    /// <summary>
    /// Only FilterText narrows the page, by substring of Name.
    /// </summary>
    [HttpGet]
    public Task<PagedResultDto<MyFavoriteListDto>> GetListAsync([FromQuery] GetMyFavoriteListsInput input) =>
        GetPageAsync(MyLists.Where(x => input.FilterText == null || x.Name.Contains(input.FilterText)), input, input.Sorting, x => x.ToMyDto());

    [HttpGet("{id}")]
    public async Task<MyFavoriteListDto> GetAsync(Guid id) => (await GetEntityAsync(MyLists, id)).ToMyDto();

    [HttpDelete("{id}")]
    public Task DeleteAsync(Guid id) => DeleteEntityAsync(MyLists, id);

    [HttpPost]
    public async Task<MyFavoriteListDto> CreateAsync(MyFavoriteListCreateDto input) =>
        (await InsertEntityAsync(input.ToEntity(CurrentUserId!.Value))).ToMyDto();

    /// <summary>
    /// Goes through MyLists too, so an update reaches only the caller's own lists.
    /// </summary>
    [HttpPut("{id}")]
    public async Task<MyFavoriteListDto> UpdateAsync(Guid id, MyFavoriteListUpdateDto input) =>
        (await UpdateEntityAsync(MyLists, id, input.ConcurrencyStamp, input.MapTo)).ToMyDto();
}
