/*
 * Service contract for favorites, where reads come in two shapes. GetListAsync and
 * GetWithNavigationPropertiesAsync return each favorite together with its list, while GetAsync
 * returns the bare FavoriteDto. GetFavoriteListLookupAsync returns pages of id and display-name
 * pairs that can fill FavoriteListId. The spreadsheet export needs a token from
 * GetDownloadTokenAsync, placed in FavoriteExcelDownloadDto.DownloadToken.
 */
using System;
using System.Threading.Tasks;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Application.Services;
using Ixtetor.Galralin.UserFavorites.Shared;

namespace Ixtetor.Galralin.UserFavorites.Favorites
{
    public partial interface IFavoritesAppService : IApplicationService
    {
        Task<PagedResultDto<FavoriteWithNavigationPropertiesDto>> GetListAsync(GetFavoritesInput input);

        Task<FavoriteWithNavigationPropertiesDto> GetWithNavigationPropertiesAsync(Guid id);

        Task<FavoriteDto> GetAsync(Guid id);

        Task<PagedResultDto<LookupDto<Guid>>> GetFavoriteListLookupAsync(LookupRequestDto input);

        Task DeleteAsync(Guid id);

        Task<FavoriteDto> CreateAsync(FavoriteCreateDto input);

        Task<FavoriteDto> UpdateAsync(Guid id, FavoriteUpdateDto input);

        Task<Ixtetor.Galralin.Content.IRemoteStreamContent> GetListAsExcelFileAsync(FavoriteExcelDownloadDto input);

        Task<DownloadTokenResultDto> GetDownloadTokenAsync();

    }
}
