/*
 * Query filters keep soft-deleted lists and favourites out of every query. Each async save stamps
 * the audit columns with one UTC time and the caller's id, and saves removals as updates that set
 * IsDeleted, so the rows stay and only the filters hide them.
 */
using Ixtetor.Galralin.Domain.Entities.Auditing;
using Ixtetor.Galralin.UserFavorites.FavoriteLists;
using Ixtetor.Galralin.UserFavorites.Favorites;
using Ixtetor.Galralin.Users;
using Microsoft.EntityFrameworkCore;

namespace Ixtetor.Galralin.UserFavorites.EntityFrameworkCore;

/// <summary>
/// Fills the audit fields from the current user, turns a delete into a soft delete and leaves deleted rows out.
/// </summary>
public class UserFavoritesDbContext(DbContextOptions<UserFavoritesDbContext> options, IHttpContextAccessor httpContextAccessor)
    : DbContext(options)
{
    public DbSet<FavoriteList> FavoriteLists => Set<FavoriteList>();

    public DbSet<Favorite> Favorites => Set<Favorite>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Applies to all LINQ queries on these sets, so a deleted id reads as missing unless
        // IgnoreQueryFilters is used.
        modelBuilder.Entity<FavoriteList>().HasQueryFilter(x => !x.IsDeleted);
        modelBuilder.Entity<Favorite>().HasQueryFilter(x => !x.IsDeleted);
    }

    public override Task<int> SaveChangesAsync(bool acceptAllChangesOnSuccess, CancellationToken cancellationToken = default)
    {
        var userId = httpContextAccessor.HttpContext?.User.FindUserId();
        var now = DateTime.UtcNow;
        foreach (var entry in ChangeTracker.Entries<FullAuditedAggregateRoot<Guid>>())
        {
            var entity = entry.Entity;
            if (entry.State == EntityState.Added)
            {
                (entity.CreationTime, entity.CreatorId) = (now, userId);
            }
            else if (entry.State == EntityState.Modified)
            {
                (entity.LastModificationTime, entity.LastModifierId) = (now, userId);
            }
            else if (entry.State == EntityState.Deleted)
            {
                // Turning Deleted into Modified before the base save makes EF Core write an UPDATE
                // instead of a DELETE; the modification fields stay untouched on this path.
                entry.State = EntityState.Modified;
                (entity.IsDeleted, entity.DeletionTime, entity.DeleterId) = (true, now, userId);
            }
        }
        return base.SaveChangesAsync(acceptAllChangesOnSuccess, cancellationToken);
    }
}
