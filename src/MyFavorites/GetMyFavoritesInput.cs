/*
 * Paged and sorted favorite query with a free-text filter and an optional list id.
 */
using System;
using Ixtetor.Galralin.Application.Dtos;

namespace Ixtetor.Galralin.UserFavorites.MyFavorites;

public class GetMyFavoritesInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
    public Guid? FavoriteListId { get; set; }
}
