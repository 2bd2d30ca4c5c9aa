// Stand-in for the maker's Ixtetor.Galralin framework.
namespace Ixtetor.Galralin.Application.Services;

public interface IApplicationService
{
}
