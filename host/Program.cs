/*
 * Wires the host with SQLite storage, a header-based sign-in scheme, one authorization policy per
 * defined permission, an in-memory cache for download tokens, and controllers. At start it creates
 * the database schema if absent. It then maps the exceptions the services throw to HTTP status
 * codes before routing requests.
 */
using System.Data;
using Ixtetor.Galralin.Authentication;
using Ixtetor.Galralin.Authorization.Permissions;
using Ixtetor.Galralin.Domain.Entities;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.UserFavorites;
using Ixtetor.Galralin.UserFavorites.EntityFrameworkCore;
using Ixtetor.Galralin.Users;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
var services = builder.Services;
services.AddModule<GalralinUserFavoritesApplicationContractsModule>();
// UserFavoritesDbContext reads the current user through IHttpContextAccessor when it saves.
services.AddHttpContextAccessor();
services.AddDbContext<UserFavoritesDbContext>((provider, options) =>
    options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
services.AddAuthentication(HeaderAuthenticationHandler.SchemeName)
    .AddScheme<AuthenticationSchemeOptions, HeaderAuthenticationHandler>(HeaderAuthenticationHandler.SchemeName, null);
services.AddSingleton<PermissionChecker>();
// Each defined permission is the policy of the same name.
services.AddOptions<AuthorizationOptions>().Configure<PermissionDefinitionManager, PermissionChecker>((options, definitions, checker) =>
{
    foreach (var name in definitions.GetPermissions().Select(p => p.Name))
    {
        // A policy passes only for an authenticated caller whose user id the checker grants this
        // permission for.
        options.AddPolicy(name, policy => policy.RequireAuthenticatedUser()
            .RequireAssertion(context => checker.IsGranted(context.User.FindUserId(), name)));
    }
});
services.AddDistributedMemoryCache();
services.AddProblemDetails();
services.AddControllers(options => options.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true);

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds the schema from the model only when the database is missing; it does
    // not alter an existing one.
    scope.ServiceProvider.GetRequiredService<UserFavoritesDbContext>().Database.EnsureCreated();
}
// Anything not listed here, such as a bad sort string, becomes 500.
app.UseExceptionHandler(new ExceptionHandlerOptions
{
    StatusCodeSelector = exception => exception switch
    {
        EntityNotFoundException => 404, DBConcurrencyException => 409, UnauthorizedAccessException => 403, _ => 500
    }
});
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();
