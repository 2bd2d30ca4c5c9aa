/*
 * Tests the admin favorites API, covering a favorite's optional link to a list, the
 * navigation-property listing, the list lookup, and what happens to a favorite when its list is
 * deleted. A fresh owner id and a Guid-valued list name keep the test's queries clear of other
 * rows in the shared database.
 */
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.UserFavorites.FavoriteLists;
using Ixtetor.Galralin.UserFavorites.Favorites;
using Ixtetor.Galralin.UserFavorites.Shared;

namespace Ixtetor.Galralin.UserFavorites.Tests;

public class FavoritesTests(UserFavoritesFactory factory) : IClassFixture<UserFavoritesFactory>
{
    private const string Favorites = UserFavoritesFactory.Api + "favorites";
    private const string Lists = UserFavoritesFactory.Api + "favorite-lists";
    private readonly HttpClient _admin = factory.ClientFor(UserFavoritesFactory.Admin);

    [Fact]
    public async Task Admin_manages_favorites_with_their_list_and_looks_lists_up()
    {
        var owner = Guid.NewGuid();
        // A Guid string as the name makes its first 8 characters a filter that should match only
        // this list in the lookup below.
        var name = Guid.NewGuid().ToString();
        // No UserId is sent here. The test only needs the list to exist for linking and lookup.
        var list = await _admin.JsonAsync<FavoriteListDto>(Post, Lists, new { Name = name });
        var dune = await _admin.JsonAsync<FavoriteDto>(Post, Favorites, new { Name = "Dune", ObjectType = "Book", UserId = owner, FavoriteListId = list.Id });
        var alien = await _admin.JsonAsync<FavoriteDto>(Post, Favorites, new { Name = "Alien", ObjectType = "Film", UserId = owner });

        // Sorted by name, Alien (no list) comes before Dune, which gives [null, list.Id].
        var page = await _admin.JsonAsync<PagedResultDto<FavoriteWithNavigationPropertiesDto>>(Get, $"{Favorites}?UserId={owner}&Sorting=name");
        Assert.Equal([null, list.Id], page.Items.Select(x => x.FavoriteList?.Id));
        // "Fil" is in Alien's ObjectType "Film" and in none of the names or Dune's "Book", so only
        // Alien matches.
        page = await _admin.JsonAsync<PagedResultDto<FavoriteWithNavigationPropertiesDto>>(Get, $"{Favorites}?UserId={owner}&FilterText=Fil");
        Assert.Equal(alien.Id, Assert.Single(page.Items).Favorite.Id);

        // The update both renames the favorite and links it to the list, and the response must
        // show both changes.
        var updated = await _admin.JsonAsync<FavoriteDto>(Put, $"{Favorites}/{alien.Id}",
            new { Name = "Aliens", ObjectType = "Film", FavoriteListId = list.Id, alien.ConcurrencyStamp });
        Assert.Equal(("Aliens", list.Id), (updated.Name, updated.FavoriteListId));

        // The lookup filters lists by display name, here the name's first 8 characters.
        var lookup = await _admin.JsonAsync<PagedResultDto<LookupDto<Guid>>>(Get, $"{Favorites}/favorite-list-lookup?Filter={name[..8]}");
        Assert.Equal((list.Id, name), (Assert.Single(lookup.Items).Id, lookup.Items[0].DisplayName));

        // Deleting the list leaves its favorite in place with no list, which the read below
        // expects.
        await _admin.DeleteAsync($"{Lists}/{list.Id}");
        Assert.Null((await _admin.JsonAsync<FavoriteWithNavigationPropertiesDto>(Get, $"{Favorites}/with-navigation-properties/{dune.Id}")).FavoriteList);
        await _admin.DeleteAsync($"{Favorites}/{dune.Id}");
        Assert.Equal(NotFound, (await _admin.GetAsync($"{Favorites}/{dune.Id}")).StatusCode);
    }
}
