/*
 * Creation input holding only a name, which is required and must be 1 to 128 characters long.
 */
using System.ComponentModel.DataAnnotations;

namespace Ixtetor.Galralin.UserFavorites.MyFavoriteLists;

public class MyFavoriteListCreateDto
{
    [Required]
    [StringLength(128, MinimumLength = 1)]
    public string Name { get; set; }
}
