/*
 * Favorite-list service whose DTOs carry only a name and a stamp, with no UserId or ClientId,
 * unlike IFavoriteListsAppService. It offers a paged list, get, create, update and delete, but no
 * spreadsheet export.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Application.Services;

namespace Ixtetor.Galralin.UserFavorites.MyFavoriteLists;

public interface IMyFavoriteListsAppService : IApplicationService
{
    Task<PagedResultDto<MyFavoriteListDto>> GetListAsync(GetMyFavoriteListsInput input);

    Task<MyFavoriteListDto> GetAsync(Guid id);

    Task DeleteAsync(Guid id);

    Task<MyFavoriteListDto> CreateAsync(MyFavoriteListCreateDto input);

    Task<MyFavoriteListDto> UpdateAsync(Guid id, MyFavoriteListUpdateDto input);
}
