// Stand-in for the maker's Ixtetor.Galralin framework.
using System.Reflection;
using Ixtetor.Galralin.Authorization.Permissions;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.Modularity;

public static class ModuleLoader
{
    /// <summary>
    /// Loads the module graph from the startup module, depended-on modules first and each once,
    /// and registers the permission definition providers of each loaded module's assembly.
    /// </summary>
    public static IServiceCollection AddModule<TStartupModule>(this IServiceCollection services)
        where TStartupModule : GalralinModule
    {
        var modules = new List<Type>();
        Load(typeof(TStartupModule), modules);
        foreach (var provider in modules.Select(m => m.Assembly).Distinct().SelectMany(a => a.GetTypes())
                     .Where(t => t.IsSubclassOf(typeof(PermissionDefinitionProvider)) && !t.IsAbstract))
        {
            services.AddSingleton(typeof(PermissionDefinitionProvider), provider);
        }
        return services.AddSingleton<PermissionDefinitionManager>();
    }

    private static void Load(Type module, List<Type> modules)
    {
        if (!modules.Contains(module))
        {
            foreach (var dependency in module.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedModuleTypes))
            {
                Load(dependency, modules);
            }
            modules.Add(module);
        }
    }
}
