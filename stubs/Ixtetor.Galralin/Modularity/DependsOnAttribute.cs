// Framework stand-in.
namespace Ixtetor.Galralin.Modularity;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class DependsOnAttribute(params Type[] dependedModuleTypes) : Attribute
{
    public Type[] DependedModuleTypes { get; } = dependedModuleTypes;
}
