// Stand-in for the maker's Ixtetor.Galralin framework.
namespace Ixtetor.Galralin.MultiTenancy;

[Flags]
public enum MultiTenancySides
{
    Tenant = 1,
    Host = 2,
    Both = Tenant | Host
}
