using Ixtetor.Galralin.AspNetCore;
using Ixtetor.Galralin.Authentication;
using Ixtetor.Galralin.Authorization.Permissions;
using Ixtetor.Galralin.Modularity;
using Ixtetor.Galralin.UserFavorites;
using Ixtetor.Galralin.UserFavorites.EntityFrameworkCore;
using Ixtetor.Galralin.Users;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddModule<GalralinUserFavoritesApplicationContractsModule>();
builder.Services.AddHttpContextAccessor();
builder.Services.AddDbContext<UserFavoritesDbContext>((services, options) =>
    options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
builder.Services.AddAuthentication(HeaderAuthenticationHandler.SchemeName)
    .AddScheme<AuthenticationSchemeOptions, HeaderAuthenticationHandler>(HeaderAuthenticationHandler.SchemeName, null);
builder.Services.AddSingleton<PermissionChecker>();
builder.Services.AddAuthorization();
// Each defined permission is the policy of the same name.
builder.Services.AddOptions<AuthorizationOptions>().Configure<PermissionDefinitionManager, PermissionChecker>((options, definitions, checker) =>
{
    foreach (var name in definitions.GetPermissions().Select(p => p.Name))
    {
        options.AddPolicy(name, policy => policy.RequireAuthenticatedUser()
            .RequireAssertion(context => checker.IsGranted(context.User.FindUserId(), name)));
    }
});
builder.Services.AddDistributedMemoryCache();
builder.Services.AddControllers(options =>
{
    options.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true;
    options.Filters.Add<ExceptionStatusCodeFilter>();
});

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<UserFavoritesDbContext>().Database.EnsureCreated();
}
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();
