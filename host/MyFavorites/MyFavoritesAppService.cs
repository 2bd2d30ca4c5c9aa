/*
 * Scopes favourites to the signed-in caller through MyFavorites, which every read, page, update
 * and delete starts from. It also lets the caller page the favourites of their own lists, chosen
 * by list name.
 */
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.UserFavorites.EntityFrameworkCore;
using Ixtetor.Galralin.UserFavorites.Favorites;
using Ixtetor.Galralin.UserFavorites.Shared;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Ixtetor.Galralin.UserFavorites.MyFavorites;

[Authorize]
[Route("api/" + GalralinUserFavoritesRemoteServiceConsts.ModuleName + "/my-favorites")]
public class MyFavoritesAppService(UserFavoritesDbContext dbContext)
    : UserFavoritesAppService(dbContext), IMyFavoritesAppService
{
    private IQueryable<Favorite> MyFavorites => DbContext.Favorites.Where(x => x.UserId == CurrentUserId);

    [HttpGet("by-list-name/{listName}")]
    public Task<PagedResultDto<MyFavoriteDto>> GetListByListNameAsync(string listName, [FromQuery] GetMyFavoritesInput input)
    {
        // Left as an unexecuted query so it becomes a subquery; the cast to Guid? lets Contains
        // compare with the nullable FavoriteListId. If the caller has two lists named "Books",
        // favourites of both are returned, and a name with no list gives an empty page.
        var listIds = DbContext.FavoriteLists.Where(x => x.UserId == CurrentUserId && x.Name == listName).Select(x => (Guid?)x.Id);
        return GetPageAsync(Filter(input).Where(x => listIds.Contains(x.FavoriteListId)), input, input.Sorting, x => x.ToMyDto());
    }

    [HttpGet]
    public Task<PagedResultDto<MyFavoriteDto>> GetListAsync([FromQuery] GetMyFavoritesInput input) =>
        GetPageAsync(Filter(input), input, input.Sorting, x => x.ToMyDto());

    [HttpGet("{id}")]
    public async Task<MyFavoriteDto> GetAsync(Guid id) => (await GetEntityAsync(MyFavorites, id)).ToMyDto();

    [HttpDelete("{id}")]
    public Task DeleteAsync(Guid id) => DeleteEntityAsync(MyFavorites, id);

    [HttpPost]
    public async Task<MyFavoriteDto> CreateAsync(MyFavoriteCreateDto input) =>
        (await InsertEntityAsync(input.ToEntity(CurrentUserId!.Value))).ToMyDto();

    [HttpPut("{id}")]
    public async Task<MyFavoriteDto> UpdateAsync(Guid id, MyFavoriteUpdateDto input) =>
        (await UpdateEntityAsync(MyFavorites, id, input.ConcurrencyStamp, input.MapTo)).ToMyDto();

    /// <summary>
    /// FilterText matches Name or ObjectType only; FavoriteListId, when given, must match exactly.
    /// </summary>
    private IQueryable<Favorite> Filter(GetMyFavoritesInput input) => MyFavorites
        .Where(x => input.FilterText == null || x.Name.Contains(input.FilterText) || x.ObjectType.Contains(input.FilterText))
        .Where(x => input.FavoriteListId == null || x.FavoriteListId == input.FavoriteListId);
}
