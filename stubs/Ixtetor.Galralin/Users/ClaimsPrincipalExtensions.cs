// Framework stand-in.
using System.Security.Claims;

namespace Ixtetor.Galralin.Users;

public static class ClaimsPrincipalExtensions
{
    public static Guid? FindUserId(this ClaimsPrincipal principal)
    {
        var value = principal.FindFirstValue(ClaimTypes.NameIdentifier);
        return value == null ? null : Guid.Parse(value);
    }
}
