// Framework stand-in.
using System.ComponentModel.DataAnnotations;

namespace Ixtetor.Galralin.ObjectExtending;

public class ExtensibleObject : IValidatableObject
{
    public Dictionary<string, object?> ExtraProperties { get; set; } = [];

    /// <summary>
    /// MVC has checked the attributes before it calls this, and no extension property is defined.
    /// </summary>
    public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext) => [];
}
