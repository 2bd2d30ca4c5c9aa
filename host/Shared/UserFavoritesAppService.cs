/*
 * Holds the data steps the app services share, each run against a query the caller has already
 * scoped and filtered, so user scoping and the soft-delete filter carry into every read. Writes go
 * through the context's SaveChangesAsync, which fills the audit fields. Missing rows surface as
 * EntityNotFoundException and stamp mismatches as DBConcurrencyException.
 */
using System.Data;
using System.Linq.Dynamic.Core;
using Ixtetor.Galralin.Application.Dtos;
using Ixtetor.Galralin.Application.Services;
using Ixtetor.Galralin.Content;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Domain.Entities.Auditing;
using Ixtetor.Galralin.UserFavorites.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Distributed;
using MiniExcelLibs;

namespace Ixtetor.Galralin.UserFavorites.Shared;

/// <summary>
/// What the app services share: paging, the stamp check, the download token and the spreadsheet.
/// </summary>
public abstract class UserFavoritesAppService(UserFavoritesDbContext dbContext) : ApplicationService
{
    protected UserFavoritesDbContext DbContext { get; } = dbContext;

    /// <summary>
    /// Counts all matches, then sorts and takes one page; for example, SkipCount 20 and
    /// MaxResultCount 10 over 45 matches return rows 21 to 30 with TotalCount 45.
    /// </summary>
    protected static async Task<PagedResultDto<TDto>> GetPageAsync<TEntity, TDto>(
        IQueryable<TEntity> query, PagedResultRequestDto input, string? sorting, Func<TEntity, TDto> map)
    {
        var totalCount = await query.LongCountAsync();
        // Sorting is a System.Linq.Dynamic.Core string such as "Name asc"; a blank value falls
        // back to newest first.
        var items = await query.OrderBy(string.IsNullOrWhiteSpace(sorting) ? "CreationTime desc" : sorting)
            .Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync();
        return new PagedResultDto<TDto> { TotalCount = totalCount, Items = items.Select(map).ToList() };
    }

    protected static async Task<TEntity> GetEntityAsync<TEntity>(IQueryable<TEntity> query, Guid id)
        where TEntity : FullAuditedAggregateRoot<Guid>
    {
        return await query.FirstOrDefaultAsync(e => e.Id == id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
    }

    protected async Task<TEntity> InsertEntityAsync<TEntity>(TEntity entity)
        where TEntity : FullAuditedAggregateRoot<Guid>
    {
        DbContext.Add(entity);
        await DbContext.SaveChangesAsync();
        return entity;
    }

    protected async Task<TEntity> UpdateEntityAsync<TEntity>(IQueryable<TEntity> query, Guid id, string? concurrencyStamp, Action<TEntity> update)
        where TEntity : FullAuditedAggregateRoot<Guid>
    {
        var entity = await GetEntityAsync(query, id);
        // Rejects an update built on an older read: the input must carry the stamp the client last
        // saw, and a null input stamp matches only a null stored one.
        if (entity.ConcurrencyStamp != concurrencyStamp)
        {
            throw new DBConcurrencyException($"{typeof(TEntity).Name} {id} was changed since it was read.");
        }
        update(entity);
        // A fresh stamp on each save makes the one the client held stale, so a later update needs
        // the new stamp.
        entity.ConcurrencyStamp = Guid.NewGuid().ToString("N");
        await DbContext.SaveChangesAsync();
        return entity;
    }

    protected async Task DeleteEntityAsync<TEntity>(IQueryable<TEntity> query, Guid id)
        where TEntity : FullAuditedAggregateRoot<Guid>
    {
        // Remove marks the entity Deleted; the context's save turns that into a soft delete.
        DbContext.Remove(await GetEntityAsync(query, id));
        await DbContext.SaveChangesAsync();
    }

    protected static async Task<DownloadTokenResultDto> IssueDownloadTokenAsync(IDistributedCache cache)
    {
        // A token of 32 hex digits, stored under its own key for five minutes from now.
        var token = Guid.NewGuid().ToString("N");
        await cache.SetStringAsync(DownloadTokenKey(token), token,
            new DistributedCacheEntryOptions { AbsoluteExpirationRelativeToNow = TimeSpan.FromMinutes(5) });
        return new DownloadTokenResultDto { Token = token };
    }

    protected static async Task<IRemoteStreamContent> GetExcelFileAsync<TEntity, TRow>(
        IDistributedCache cache, string? downloadToken, IQueryable<TEntity> query, Func<TEntity, TRow> map, string fileName)
    {
        // Only checks that the entry exists; the entry stays until it expires, so one token can
        // serve several downloads.
        if (await cache.GetStringAsync(DownloadTokenKey(downloadToken)) == null)
        {
            throw new UnauthorizedAccessException("The download token is unknown or expired.");
        }
        var stream = new MemoryStream();
        // Loads every filtered row, unpaged, before writing the workbook.
        await stream.SaveAsAsync((await query.ToListAsync()).Select(map));
        // SaveAsAsync leaves the position at the end; without the rewind the response body would
        // be empty.
        stream.Position = 0;
        return new RemoteStreamContent(stream, fileName, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
    }

    private static string DownloadTokenKey(string? token) => "UserFavorites.DownloadToken:" + token;
}
