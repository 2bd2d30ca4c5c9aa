// Framework stand-in.
using System.ComponentModel.DataAnnotations;

namespace Ixtetor.Galralin.Application.Dtos;

public class PagedResultRequestDto : IValidatableObject
{
    public static int MaxMaxResultCount { get; set; } = 1000;

    public int SkipCount { get; set; }

    public int MaxResultCount { get; set; } = 10;

    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        if (MaxResultCount < 0 || MaxResultCount > MaxMaxResultCount)
        {
            yield return new ValidationResult($"MaxResultCount must be from 0 to {MaxMaxResultCount}.");
        }
    }
}
