// Framework stand-in.
using System.Reflection;

namespace Ixtetor.Galralin.Reflection;

public static class ReflectionHelper
{
    public static string[] GetPublicConstantsRecursively(Type type)
    {
        return type.GetFields(BindingFlags.Public | BindingFlags.Static)
            .Where(f => f.IsLiteral && !f.IsInitOnly)
            .Select(f => f.GetRawConstantValue()!.ToString()!)
            .Concat(type.GetNestedTypes(BindingFlags.Public).SelectMany(GetPublicConstantsRecursively))
            .ToArray();
    }
}
