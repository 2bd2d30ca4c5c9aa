// Stand-in for the maker's Ixtetor.Galralin framework.
using System.Data;
using Ixtetor.Galralin.Domain.Entities;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Ixtetor.Galralin.AspNetCore;

/// <summary>
/// Answers a missing entity with 404, a concurrent change with 409 and a refused access with 403.
/// </summary>
public class ExceptionStatusCodeFilter : IExceptionFilter
{
    public void OnException(ExceptionContext context)
    {
        int? statusCode = context.Exception switch
        {
            EntityNotFoundException => 404,
            DBConcurrencyException => 409,
            UnauthorizedAccessException => 403,
            _ => null
        };
        if (statusCode != null)
        {
            context.Result = new ObjectResult(context.Exception.Message) { StatusCode = statusCode };
        }
    }
}
