// Framework stand-in.
using Ixtetor.Galralin.Users;
using Microsoft.AspNetCore.Mvc;

namespace Ixtetor.Galralin.Application.Services;

[ApiController]
public abstract class ApplicationService : ControllerBase, IApplicationService
{
    protected Guid? CurrentUserId => User.FindUserId();
}
