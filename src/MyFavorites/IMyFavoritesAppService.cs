/*
 * Favorite service whose DTOs have no owner fields. Besides list, get, create, update and delete,
 * it has GetListByListNameAsync, which selects favorites by a list's name instead of its id and
 * takes the same paging input.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Galralin.Application.Dtos;

namespace Ixtetor.Galralin.UserFavorites.MyFavorites;

public interface IMyFavoritesAppService
{
    Task<PagedResultDto<MyFavoriteDto>> GetListByListNameAsync(string listName, GetMyFavoritesInput input);
    
    Task<PagedResultDto<MyFavoriteDto>> GetListAsync(GetMyFavoritesInput input);

    Task<MyFavoriteDto> GetAsync(Guid id);

    Task DeleteAsync(Guid id);

    Task<MyFavoriteDto> CreateAsync(MyFavoriteCreateDto input);

    Task<MyFavoriteDto> UpdateAsync(Guid id, MyFavoriteUpdateDto input);
}
