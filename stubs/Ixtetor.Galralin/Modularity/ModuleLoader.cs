// Framework stand-in.
using System.Reflection;
using Ixtetor.Galralin.Authorization.Permissions;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Galralin.Modularity;

public static class ModuleLoader
{
    /// <summary>
    /// Loads the modules, depended-on ones first and each once, and registers their assemblies' permission providers.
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
