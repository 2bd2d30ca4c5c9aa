// Stand-in for the maker's Ixtetor.Galralin framework.
namespace Ixtetor.Galralin.Modularity;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class DependsOnAttribute(params Type[] dependedModuleTypes) : Attribute
{
    public Type[] DependedModuleTypes { get; } = dependedModuleTypes;
}
