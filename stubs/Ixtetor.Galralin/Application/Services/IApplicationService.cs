// Framework stand-in.
namespace Ixtetor.Galralin.Application.Services;

public interface IApplicationService
{
}
