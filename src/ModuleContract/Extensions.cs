/*
 * Builds permission strings of the form Module.Entity.Action from controller attributes. It can
 * reflect over controller types and assemblies, or read the current endpoint at request time. The
 * assembly scans feed each concrete attributed controller into the per-type scan. The request-time
 * variant falls back to URL path segments and the method name when attributes are missing.
 */
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;

namespace BuildingBlocks.ServiceContracts.ModuleContract;

/// <summary>
/// Extensions for module api contract attrs, collect information by attributes
/// </summary>
public static class Extensions
{
    private const string SPLITTER = ".";

    /// <summary>
    /// Use for MODULE_ENTITY API Contract
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static IEnumerable<string> GetModuleEntityApiControllerPermissions(this Type type)
    {
        // The type must carry the controller attribute, because it is read for every selected
        // method once the lazy result is enumerated.
        var attrs = type.GetCustomAttribute<ModuleEntityApiControllerAttribute>();

        // Takes public instance methods marked as module-entity actions, unless they are
        // permissionless or non-actions. For a controller marked ("HelpDesk", "Incident") with an
        // action named Add, this yields HelpDesk.Incident.Add. An action attribute with a null
        // Name yields HelpDesk.Incident.*.
        return type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .Where(f => f.GetCustomAttribute<ModuleEntityActionAttribute>() != null)
            .Where(f => f.GetCustomAttribute<PermissionlessActionAttribute>() == null)
            .Where(f => f.GetCustomAttribute<NonActionAttribute>() == null)
            .Select(f => f.GetCustomAttribute<ModuleEntityActionAttribute>())
            .Select(f => $"{attrs.Module}{SPLITTER}{attrs.Entity}{SPLITTER}{f?.Name ?? "*"}");
    }

    /// <summary>
    /// Use for MODULE_ENTITY API Contract
    /// </summary>
    /// <param name="type"></param>
    /// <param name="methodName"></param>
    /// <returns></returns>
    public static string GetModuleEntityApiControllerPermission(this Type type, string methodName)
    {
        var controllerA = type.GetCustomAttribute<ModuleEntityApiControllerAttribute>();
        // The named public method and its action attribute must both exist; module and entity come
        // from the type's own controller attribute.
        var methodA = type.GetMethod(methodName).GetCustomAttribute<ModuleEntityActionAttribute>();

        return $"{controllerA.Module}{SPLITTER}{controllerA.Entity}{SPLITTER}{methodA.Name}";
    }

    /// <summary>
    /// Use for MODULE_ENTITY API Contract
    /// </summary>
    /// <param name="context"></param>
    /// <param name="moduleEntityAction"></param>
    /// <returns></returns>
    public static string GetModuleEntityApiControllerPermissionOrDefault(this HttpContext context, string moduleEntityAction = null)
    {
        // An explicit action name wins; otherwise the name on the endpoint's action attribute is
        // used, and it may still be null.
        moduleEntityAction = moduleEntityAction ?? context
            .GetEndpoint()
            ?.Metadata
            ?.GetMetadata<ModuleEntityActionAttribute>()?.Name;

        var controllerAttribute = context.GetEndpoint()?.Metadata?.GetMetadata<ModuleEntityApiControllerAttribute>();

        var moduleName = controllerAttribute?.Module;
        var entityName = controllerAttribute?.Entity;

        if (string.IsNullOrEmpty(moduleName) || string.IsNullOrEmpty(entityName))
        {
            // Splits the full path on '/' and skips the empty leading piece plus two segments. For
            // example, /api/v1/HelpDesk/Incident/5 gives module HelpDesk and entity Incident. Only
            // whichever name is missing gets replaced.
            var splitted = (context.Request.PathBase.Value + context.Request.Path.Value)?.Split("/").Skip(3);
            moduleName = string.IsNullOrEmpty(moduleName) ? splitted?.FirstOrDefault() : moduleName;
            entityName = string.IsNullOrEmpty(entityName) ? splitted?.Skip(1).FirstOrDefault() : entityName;
        }

        if (string.IsNullOrEmpty(moduleEntityAction))
        {
            // With no action name yet, the controller method name is used, or * when the endpoint
            // is not a controller action.
            moduleEntityAction = context.GetEndpoint()?.Metadata.GetMetadata<ControllerActionDescriptor>()?.MethodInfo.Name ?? "*";
        }

        // A null module or entity becomes empty text, giving strings like .Incident.Add.
        return $"{moduleName}{SPLITTER}{entityName}{SPLITTER}{moduleEntityAction}";
    }

    /// <summary>
    ///  Use for MODULE_ENTITY API Contract
    /// </summary>
    /// <param name="assemblies"></param>
    /// <returns></returns>
    public static IEnumerable<string> GetAllModuleEntityApiControllerPermissions(this Assembly[] assemblies)
    {
        // Scans only non-abstract ControllerBase types that carry the controller attribute.
        // Distinct collapses identical strings from controllers that share a module and entity.
        return assemblies.SelectMany(f => f.GetTypes())
            .Where(f => typeof(ControllerBase).IsAssignableFrom(f) &&
                        f.GetCustomAttribute<ModuleEntityApiControllerAttribute>() != null &&
                        f.IsAbstract == false)
            .SelectMany(f => f.GetModuleEntityApiControllerPermissions()).Distinct();
    }

    /// <summary>
    /// Use for MODULE_ENTITY API Contract
    /// </summary>
    /// <param name="assembly"></param>
    /// <returns></returns>
    public static IEnumerable<string> GetAllModuleEntityApiControllerPermissions(this Assembly assembly)
    {
        return new[] { assembly }.GetAllModuleEntityApiControllerPermissions();
    }
}
