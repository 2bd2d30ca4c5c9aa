/*
 * Hosts Program in memory for the tests, with its own SQLite database file, header-based user ids,
 * and one permission grant added through configuration. ClientFor creates a client that sends the
 * given user id with every request. Dispose releases pooled connections before it deletes the
 * database file.
 */
using Ixtetor.Galralin.Authentication;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;

namespace Ixtetor.Galralin.UserFavorites.Tests;

public class UserFavoritesFactory : WebApplicationFactory<Program>
{
    public const string Api = "api/userFavorites/";

    /// <summary>
    /// A fixed id that the tests use as the admin, whose requests must pass every permission check
    /// shown here.
    /// </summary>
    public static readonly Guid Admin = Guid.Parse("11111111-1111-1111-1111-111111111111");

    // Granted FavoriteLists.Create without its parent.
    public static readonly Guid ChildOnly = Guid.NewGuid();

    /// <summary>
    /// A unique temp file for each factory, so each test class gets its own database.
    /// </summary>
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"UserFavorites-{Guid.NewGuid()}.db");

    public HttpClient ClientFor(Guid? userId)
    {
        var client = CreateClient();
        // The id goes in the authentication header of every request. A null id gives a client that
        // PermissionTests expects to be answered with 401.
        client.DefaultRequestHeaders.Add(HeaderAuthenticationHandler.HeaderName, userId.ToString());
        return client;
    }

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={_database}");
        // Binds as the first entry of a string list under PermissionGrants:{ChildOnly}, granting
        // only the child permission.
        builder.UseSetting($"PermissionGrants:{ChildOnly}:0", "UserFavorites.FavoriteLists.Create");
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        // Pooled SQLite connections can keep the file open. Clearing the pools first lets
        // File.Delete remove it.
        SqliteConnection.ClearAllPools();
        File.Delete(_database);
    }
}
