using System.Net.Http.Json;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.UserFavorites.FavoriteLists;
using Ixtetor.Galralin.UserFavorites.Shared;
using MiniExcelLibs;

namespace Ixtetor.Galralin.UserFavorites.Tests;

public class FavoriteListsTests(UserFavoritesFactory factory) : IClassFixture<UserFavoritesFactory>
{
    private const string Lists = "api/userFavorites/favorite-lists";
    private readonly HttpClient _admin = factory.ClientFor(UserFavoritesFactory.Admin);
    private readonly Guid _owner = Guid.NewGuid();

    [Fact]
    public async Task Admin_manages_lists()
    {
        var books = await CreateAsync("Books", "web");
        await CreateAsync("Films", null);

        var page = await _admin.JsonAsync<PagedResultDto<FavoriteListDto>>(Get, $"{Lists}?UserId={_owner}&Sorting=name desc&MaxResultCount=1");
        Assert.Equal((2, "Films"), (page.TotalCount, Assert.Single(page.Items).Name));
        page = await _admin.JsonAsync<PagedResultDto<FavoriteListDto>>(Get, $"{Lists}?UserId={_owner}&FilterText=we");
        Assert.Equal(books.Id, Assert.Single(page.Items).Id);
        Assert.Equal("Books", (await _admin.JsonAsync<FavoriteListDto>(Get, $"{Lists}/{books.Id}")).Name);

        var newOwner = Guid.NewGuid();
        var updated = await _admin.JsonAsync<FavoriteListDto>(Put, $"{Lists}/{books.Id}",
            new FavoriteListUpdateDto { Name = "Novels", UserId = newOwner, ConcurrencyStamp = books.ConcurrencyStamp });
        Assert.Equal(("Novels", newOwner), (updated.Name, updated.UserId));
        Assert.NotEqual(books.ConcurrencyStamp, updated.ConcurrencyStamp);

        (await _admin.DeleteAsync($"{Lists}/{books.Id}")).EnsureSuccessStatusCode();
        Assert.Equal(NotFound, (await _admin.GetAsync($"{Lists}/{books.Id}")).StatusCode);
    }

    [Fact]
    public async Task Export_needs_a_token_and_holds_the_filtered_rows()
    {
        await CreateAsync("Books", "web");
        var anonymous = factory.ClientFor(null);

        var token = await _admin.JsonAsync<DownloadTokenResultDto>(Get, $"{Lists}/download-token");
        var file = await anonymous.GetByteArrayAsync($"{Lists}/as-excel-file?DownloadToken={token.Token}&UserId={_owner}");
        var row = Assert.Single(new MemoryStream(file).Query<FavoriteListExcelDto>());
        Assert.Equal(("web", "Books", _owner), (row.ClientId, row.Name, row.UserId));
        Assert.Equal(Forbidden, (await anonymous.GetAsync($"{Lists}/as-excel-file?DownloadToken=wrong")).StatusCode);
    }

    [Fact]
    public async Task Invalid_input_a_stale_stamp_and_a_missing_list_are_refused()
    {
        var books = await CreateAsync("Books", null);
        var stale = new FavoriteListUpdateDto { Name = "Films", ConcurrencyStamp = "stale" };

        Assert.Equal(BadRequest, (await _admin.PostAsJsonAsync(Lists, new FavoriteListCreateDto { Name = "" })).StatusCode);
        Assert.Equal(BadRequest, (await _admin.GetAsync($"{Lists}?MaxResultCount=1001")).StatusCode);
        Assert.Equal(Conflict, (await _admin.PutAsJsonAsync($"{Lists}/{books.Id}", stale)).StatusCode);
        Assert.Equal("Books", (await _admin.JsonAsync<FavoriteListDto>(Get, $"{Lists}/{books.Id}")).Name);
        Assert.Equal(NotFound, (await _admin.PutAsJsonAsync($"{Lists}/{Guid.NewGuid()}", stale)).StatusCode);
    }

    private Task<FavoriteListDto> CreateAsync(string name, string? clientId) =>
        _admin.JsonAsync<FavoriteListDto>(Post, Lists, new FavoriteListCreateDto { Name = name, ClientId = clientId, UserId = _owner });
}
