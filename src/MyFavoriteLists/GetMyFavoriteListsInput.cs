/*
 * Paged and sorted favorite-list query with only a free-text filter and no user filter.
 */
using Ixtetor.Galralin.Application.Dtos;

namespace Ixtetor.Galralin.UserFavorites.MyFavoriteLists;

public class GetMyFavoriteListsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
