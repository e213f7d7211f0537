/*
 * Registers lookup handlers with the service container by scanning assemblies.
 * AddCustomLookupRequest is the entry point: when no assemblies are passed, it walks the reference
 * graph of the assembly that called it. It then adds the audit-log event mapper and runs the
 * scans, one pass for plain lookups and lookup responses and one for EF lookups. Each scan
 * registers non-abstract classes under every interface they implement, with transient lifetime.
 */
namespace BuildingBlocks.ServiceContracts.CQRSHelpers;

public static class CqrsLookupExtensions
{
    /// <summary>
    /// Breadth-first walk of the reference graph, starting at the given assembly or, when that is
    /// null, the entry assembly. Each referenced name is loaded and queued once, tracked by full
    /// name, so a dependency shared by several assemblies is visited a single time.
    /// </summary>
    public static IReadOnlyList<Assembly> GetReferencedAssemblies(Assembly? rootAssembly)
    {
        HashSet<string> loadedAssemblies = new();
        Queue<Assembly> assembliesToCheck = new();
        var _assemList = new List<Assembly>();
        var rootAssemblyVal = rootAssembly ?? Assembly.GetEntryAssembly();
        assembliesToCheck.Enqueue(rootAssemblyVal);

        while (assembliesToCheck.Any())
        {
            var assemblyToCheck = assembliesToCheck.Dequeue();
            // A null entry stops the whole walk; this is the case when no root was passed and
            // there is no entry assembly, giving an empty list.
            if (assemblyToCheck == null) break;
            _assemList.Add(assemblyToCheck);
            foreach (var reference in assemblyToCheck.GetReferencedAssemblies())
            {
                if (loadedAssemblies.Contains(reference.FullName))
                    continue;

                assembliesToCheck.Enqueue(Assembly.Load(reference));
                loadedAssemblies.Add(reference.FullName);
            }
        }

        // The root's own name is never put in the seen set, so it can be queued again if something
        // references it back; Distinct removes repeated entries from the result.
        return _assemList.Distinct().ToList().AsReadOnly();
    }

    /// <summary>
    /// NoInlining keeps this method in its own stack frame, so GetCallingAssembly reports the
    /// assembly that called it rather than one further up the stack.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static WebApplicationBuilder AddCustomLookupRequest(this WebApplicationBuilder builder, params Assembly[] scanAssemblies)
    {
        // The calling assembly is the service's only here; inside the helpers it is this library.
        if (!scanAssemblies.Any())
            scanAssemblies = GetReferencedAssemblies(Assembly.GetCallingAssembly()).ToArray();
        builder.Services.AddAuditLogEventMapper();
        builder.Services.AddLookupRequests(scanAssemblies);
        builder.Services.AddEfLookupRequests(scanAssemblies);

        return builder;
    }

    private static void AddLookupRequests(this IServiceCollection services, params Assembly[] scanAssemblies)
    {
        var assemblies = scanAssemblies.Any() ? scanAssemblies : GetReferencedAssemblies(Assembly.GetCallingAssembly()).ToArray();
        // Registering as implemented interfaces also exposes each class as IBaseLookupRequest of
        // its request type.
        services.Scan(scan => scan
            .FromAssemblies(assemblies)
            .AddClasses(classes => classes
                    .AssignableTo(typeof(ILookupRequest<>))
                    .Where(t => !t.IsAbstract),
                false
            )
            .AsImplementedInterfaces()
            .WithTransientLifetime()
        );
        // Lookup response classes are found in the same assemblies in a second scan.
        services.Scan(scan => scan
            .FromAssemblies(assemblies)
            .AddClasses(classes => classes
                    .AssignableTo(typeof(ILookupResponse<,>))
                    .Where(t => !t.IsAbstract),
                false
            )
            .AsImplementedInterfaces()
            .WithTransientLifetime()
        );
    }

    private static void AddEfLookupRequests(this IServiceCollection services, params Assembly[] scanAssemblies)
    {
        var assemblies = scanAssemblies.Any() ? scanAssemblies : GetReferencedAssemblies(Assembly.GetCallingAssembly()).ToArray();
        services.Scan(scan => scan
            .FromAssemblies(assemblies)
            .AddClasses(classes => classes
                    .AssignableTo(typeof(IEfLookupRequest<>))
                    .Where(t => !t.IsAbstract),
                false
            )
            .AsImplementedInterfaces()
            .WithTransientLifetime()
        );
    }
}
