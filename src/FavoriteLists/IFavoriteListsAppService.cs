/*
 * Service contract for favorite lists, with the owner passed as UserId in the inputs. It covers a
 * paged query, get, create, update, delete and a spreadsheet export. The export takes two calls:
 * GetDownloadTokenAsync yields a token, and the caller puts that token in
 * FavoriteListExcelDownloadDto.DownloadToken for GetListAsExcelFileAsync.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Application.Services;
using Ixtetor.Galralin.UserFavorites.Shared;

namespace Ixtetor.Galralin.UserFavorites.FavoriteLists
{
    public partial interface IFavoriteListsAppService : IApplicationService
    {
        Task<PagedResultDto<FavoriteListDto>> GetListAsync(GetFavoriteListsInput input);

        Task<FavoriteListDto> GetAsync(Guid id);

        Task DeleteAsync(Guid id);

        Task<FavoriteListDto> CreateAsync(FavoriteListCreateDto input);

        /// <summary>
        /// The id is passed apart from the DTO because FavoriteListUpdateDto has no Id field.
        /// </summary>
        Task<FavoriteListDto> UpdateAsync(Guid id, FavoriteListUpdateDto input);

        Task<Ixtetor.Galralin.Content.IRemoteStreamContent> GetListAsExcelFileAsync(FavoriteListExcelDownloadDto input);

        Task<DownloadTokenResultDto> GetDownloadTokenAsync();

    }
}
