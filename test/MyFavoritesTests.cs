/*
 * Tests the "my" endpoints, which scope lists and favorites to the calling user, whose id comes
 * from the request header instead of the body. Each test instance gets a client for a new user id,
 * so every query sees only that test's rows even though the database is shared. The last test
 * checks that another user's rows answer 404 rather than 403, and that they are missing from that
 * user's queries.
 */
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.UserFavorites.MyFavoriteLists;
using Ixtetor.Galralin.UserFavorites.MyFavorites;

namespace Ixtetor.Galralin.UserFavorites.Tests;

public class MyFavoritesTests(UserFavoritesFactory factory) : IClassFixture<UserFavoritesFactory>
{
    private const string MyLists = UserFavoritesFactory.Api + "my-favorite-lists";
    private const string MyFavorites = UserFavoritesFactory.Api + "my-favorites";
    /// <summary>
    /// A new user for each test instance keeps paging totals, such as the 2 below, free of other
    /// tests' rows.
    /// </summary>
    private readonly HttpClient _user = factory.ClientFor(Guid.NewGuid());

    [Fact]
    public async Task User_manages_own_lists()
    {
        var books = await CreateListAsync("Books");
        await CreateListAsync("Films");

        // Ascending by name gives Books, Films, and SkipCount=1 leaves only Films, while
        // TotalCount stays 2.
        var page = await _user.JsonAsync<PagedResultDto<MyFavoriteListDto>>(Get, $"{MyLists}?Sorting=name&SkipCount=1");
        Assert.Equal((2, "Films"), (page.TotalCount, Assert.Single(page.Items).Name));
        // No UserId is sent. Ownership comes from the caller.
        await _user.JsonAsync<MyFavoriteListDto>(Put, $"{MyLists}/{books.Id}", new { Name = "Novels", books.ConcurrencyStamp });
        Assert.Equal("Novels", (await _user.JsonAsync<MyFavoriteListDto>(Get, $"{MyLists}/{books.Id}")).Name);
        await _user.DeleteAsync($"{MyLists}/{books.Id}");
        Assert.Equal(NotFound, (await _user.GetAsync($"{MyLists}/{books.Id}")).StatusCode);
    }

    [Fact]
    public async Task User_manages_own_favorites_and_reads_them_by_list()
    {
        var books = await CreateListAsync("Books");
        var alien = await CreateAsync("Alien", Guid.Empty);
        var dune = await CreateAsync("Dune", books.Id);
        // A second "Dune" in another list, so filtering by list id or by list name must leave it
        // out.
        await CreateAsync("Dune", (await CreateListAsync("Films")).Id);

        Assert.Null(alien.FavoriteListId);
        var page = await _user.JsonAsync<PagedResultDto<MyFavoriteDto>>(Get, $"{MyFavorites}?FavoriteListId={books.Id}");
        Assert.Equal(dune.Id, Assert.Single(page.Items).Id);
        // The list is named in the path, and only favorites in the caller's list called Books are
        // returned.
        page = await _user.JsonAsync<PagedResultDto<MyFavoriteDto>>(Get, $"{MyFavorites}/by-list-name/Books");
        Assert.Equal(dune.Id, Assert.Single(page.Items).Id);

        var updated = await _user.JsonAsync<MyFavoriteDto>(Put, $"{MyFavorites}/{alien.Id}",
            new { Name = "Aliens", ObjectType = "Film", FavoriteListId = Guid.Empty, alien.ConcurrencyStamp });
        Assert.Equal(("Aliens", Guid.Empty), (updated.Name, updated.FavoriteListId));
        await _user.DeleteAsync($"{MyFavorites}/{alien.Id}");
        Assert.Equal(NotFound, (await _user.GetAsync($"{MyFavorites}/{alien.Id}")).StatusCode);
    }

    [Fact]
    public async Task Another_users_rows_are_not_found()
    {
        var books = await CreateListAsync("Books");
        var dune = await CreateAsync("Dune", books.Id);
        // A second user, used to show that rows are scoped to their owner.
        var other = factory.ClientFor(Guid.NewGuid());

        // Another user's rows answer 404, not 403.
        Assert.Equal(NotFound, (await other.GetAsync($"{MyLists}/{books.Id}")).StatusCode);
        Assert.Equal(NotFound, (await other.DeleteAsync($"{MyFavorites}/{dune.Id}")).StatusCode);
        Assert.Empty((await other.JsonAsync<PagedResultDto<MyFavoriteListDto>>(Get, MyLists)).Items);
        // Even a list with the same name gives an empty page for another user.
        Assert.Empty((await other.JsonAsync<PagedResultDto<MyFavoriteDto>>(Get, $"{MyFavorites}/by-list-name/Books")).Items);
    }

    private Task<MyFavoriteListDto> CreateListAsync(string name) =>
        _user.JsonAsync<MyFavoriteListDto>(Post, MyLists, new { Name = name });

    private Task<MyFavoriteDto> CreateAsync(string name, Guid listId) =>
        _user.JsonAsync<MyFavoriteDto>(Post, MyFavorites, new { Name = name, ObjectType = "Book", FavoriteListId = listId });
}
