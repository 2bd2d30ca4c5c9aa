/*
 * Tests the admin favorite-lists HTTP API end to end through the host built by
 * UserFavoritesFactory: listing with paging, sorting and filtering, validation, concurrency
 * stamps, deletion, and Excel export by download token. xUnit builds a new instance of this class
 * for each test but shares one factory, and so one database, across the class. Each test therefore
 * gets its own _owner id and passes it as UserId on every query, so that it sees only the rows it
 * created.
 */
using System.Net.Http.Json;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.UserFavorites.FavoriteLists;
using Ixtetor.Galralin.UserFavorites.Favorites;
using Ixtetor.Galralin.UserFavorites.Shared;
using MiniExcelLibs;

namespace Ixtetor.Galralin.UserFavorites.Tests;

public class FavoriteListsTests(UserFavoritesFactory factory) : IClassFixture<UserFavoritesFactory>
{
    private const string Lists = UserFavoritesFactory.Api + "favorite-lists";
    private readonly HttpClient _admin = factory.ClientFor(UserFavoritesFactory.Admin);
    /// <summary>
    /// A new id for each test keeps its UserId-filtered queries free of rows that other tests wrote
    /// to the shared database.
    /// </summary>
    private readonly Guid _owner = Guid.NewGuid();

    [Fact]
    public async Task Admin_manages_lists_and_refuses_invalid_input_and_stale_stamps()
    {
        var books = await CreateAsync("Books", "web");
        await CreateAsync("Films", null);

        // Descending by name puts Films before Books, and MaxResultCount=1 returns only Films,
        // while TotalCount still counts both of this owner's lists (2).
        var page = await _admin.JsonAsync<PagedResultDto<FavoriteListDto>>(Get, $"{Lists}?UserId={_owner}&Sorting=name desc&MaxResultCount=1");
        Assert.Equal((2, "Films"), (page.TotalCount, Assert.Single(page.Items).Name));
        // Neither name contains "we", so Books matches through its ClientId "web", and Films,
        // whose ClientId is null, does not match.
        page = await _admin.JsonAsync<PagedResultDto<FavoriteListDto>>(Get, $"{Lists}?UserId={_owner}&FilterText=we");
        Assert.Equal(books.Id, Assert.Single(page.Items).Id);

        // An empty name must be rejected with 400 before anything is stored.
        Assert.Equal(BadRequest, (await _admin.PostAsJsonAsync(Lists, new { Name = "" })).StatusCode);
        // A wrong stamp gives 409 and leaves the row unchanged, so the original
        // books.ConcurrencyStamp is still valid for the update below.
        Assert.Equal(Conflict, (await _admin.PutAsJsonAsync($"{Lists}/{books.Id}", new { Name = "Films", ConcurrencyStamp = "stale" })).StatusCode);
        var newOwner = Guid.NewGuid();
        // The anonymous member books.ConcurrencyStamp is serialized as "ConcurrencyStamp". The
        // update may also move the list to another owner.
        await _admin.JsonAsync<FavoriteListDto>(Put, $"{Lists}/{books.Id}", new { Name = "Novels", UserId = newOwner, books.ConcurrencyStamp });
        var read = await _admin.JsonAsync<FavoriteListDto>(Get, $"{Lists}/{books.Id}");
        Assert.Equal(("Novels", newOwner), (read.Name, read.UserId));
        // A successful update must issue a new stamp, so the stamp that was just used goes stale.
        Assert.NotEqual(books.ConcurrencyStamp, read.ConcurrencyStamp);

        await _admin.DeleteAsync($"{Lists}/{books.Id}");
        Assert.Equal(NotFound, (await _admin.GetAsync($"{Lists}/{books.Id}")).StatusCode);
    }

    [Fact]
    public async Task Exports_need_a_token_and_hold_the_filtered_rows()
    {
        await CreateAsync("Books", "web");
        await _admin.JsonAsync<FavoriteDto>(Post, UserFavoritesFactory.Api + "favorites", new { Name = "Dune", ObjectType = "Book", UserId = _owner });
        // This client sends no user id, so the export below can only succeed through the download
        // token.
        var anonymous = factory.ClientFor(null);
        // Gets a token as admin, then downloads through the anonymous client with the token and
        // the owner filter in the query string.
        async Task<MemoryStream> ExportAsync(string service)
        {
            var token = await _admin.JsonAsync<DownloadTokenResultDto>(Get, $"{UserFavoritesFactory.Api}{service}/download-token");
            return new(await anonymous.GetByteArrayAsync($"{UserFavoritesFactory.Api}{service}/as-excel-file?DownloadToken={token.Token}&UserId={_owner}"));
        }

        // MiniExcel's Query<T> maps the header row to properties. Exactly one row is expected,
        // because the UserId filter keeps out lists that other tests created.
        var list = Assert.Single((await ExportAsync("favorite-lists")).Query<FavoriteListExcelDto>());
        Assert.Equal(("web", "Books", _owner), (list.ClientId, list.Name, list.UserId));
        var favorite = Assert.Single((await ExportAsync("favorites")).Query<FavoriteExcelDto>());
        Assert.Equal(("Dune", "Book", _owner), (favorite.Name, favorite.ObjectType, favorite.UserId));
        // An unknown token gives 403 rather than 401.
        Assert.Equal(Forbidden, (await anonymous.GetAsync($"{Lists}/as-excel-file?DownloadToken=wrong")).StatusCode);
    }

    /// <summary>
    /// Every list is created for this test's _owner, with ClientId passed through as given,
    /// including null.
    /// </summary>
    private Task<FavoriteListDto> CreateAsync(string name, string? clientId) =>
        _admin.JsonAsync<FavoriteListDto>(Post, Lists, new { Name = name, ClientId = clientId, UserId = _owner });
}
