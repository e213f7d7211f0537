/*
 * HTTP endpoints under api/grpc-structure expose the reflection scan. One endpoint returns a
 * module's model metadata through GrpcModelScanner. The other two list classes whose names end in
 * "Base", each with the public methods it declares. Each action wraps its work in try/catch and
 * answers 500 with the exception message on failure. The services action also logs and skips
 * single assemblies that fail. The models action writes the injected context into
 * GrpcModelScanner's static field before scanning, so that field is shared with any concurrent
 * request.
 */
using System.Reflection;
using BuildingBlocks.EFCore;
using BuildingBlocks.GrpcStructureDemo.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;

namespace BuildingBlocks.StructureDemo;

[ApiController]
[Route("api/grpc-structure")]
public class GrpcStructureController : ControllerBase
{
    private readonly ILogger<GrpcStructureController> _logger;
    private readonly AppDbContextBase _context;
    public GrpcStructureController(
        ILogger<GrpcStructureController> logger,
        IDbContext context)
    {
        // If the injected IDbContext is not an AppDbContextBase, the as cast leaves null. Scan
        // then throws InvalidOperationException, which GetAllModels turns into a 500 response.
        _context = context as AppDbContextBase;
        _logger = logger;
    }

    [HttpGet("models/{module}")]
    public IActionResult GetAllModels(string module)
    {
        try
        {
            // Must come before Scan, which throws when no context has been set.
            GrpcModelScanner.SetContext(_context);
            var models = GrpcModelScanner.Scan(module);
            return Ok(new
            {
                Success = true,
                Count = models.Count,
                Models = models
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error scanning models");
            return StatusCode(500, new
            {
                Success = false,
                Error = "Error scanning models",
                Details = ex.Message
            });
        }
    }

    /// <summary>
    /// Lists the generated service bases of the module's assemblies, each with its declared methods.
    /// </summary>
    [HttpGet("{module}/services")]
    public IActionResult GetAllServices(string module)
    {
        try
        {
            var services = new List<ServiceDescription>();

            // Tìm tất cả các base service classes đã được generate
            var assemblies = SafeTypeLoader.GetRelevantAssemblies(module);
            foreach (var assembly in assemblies)
            {
                try
                {
                    // This is a name filter only: any class ending in "Base" matches, e.g.
                    // FooServiceBase yields one entry. A GetTypes failure on the assembly lands in
                    // the catch below.
                    var serviceBaseTypes = assembly.GetTypes()
                        .Where(t => t.Name.EndsWith("Base") && t.IsClass);

                    foreach (var baseType in serviceBaseTypes)
                    {
                        services.Add(Describe(baseType));
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, $"Error scanning assembly {assembly.FullName}");
                }
            }

            return Ok(new
            {
                Success = true,
                Count = services.Count,
                Services = services
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error scanning services");
            return StatusCode(500, new
            {
                Success = false,
                Error = "Error scanning services",
                Details = ex.Message
            });
        }
    }

    [HttpGet("services/{serviceName}")]
    public IActionResult GetServiceStructure(string serviceName)
    {
        try
        {
            // Example: serviceName "Orders" looks for a class named "OrdersBase", ignoring case.
            var baseTypeName = $"{serviceName}Base";

            // Searches every non-framework type from GetAllTypes, not one module's types, and the
            // first match wins when several assemblies hold the same name.
            var baseType = SafeTypeLoader.GetAllTypes()
                .FirstOrDefault(t => t.Name.Equals(baseTypeName, StringComparison.OrdinalIgnoreCase) && t.IsClass);

            if (baseType == null)
            {
                return NotFound(new
                {
                    Success = false,
                    Error = $"Service base '{baseTypeName}' not found"
                });
            }

            return Ok(new
            {
                Success = true,
                Service = Describe(baseType)
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"Error getting service {serviceName}");
            return StatusCode(500, new
            {
                Success = false,
                Error = $"Error getting service {serviceName}",
                Details = ex.Message
            });
        }
    }

    /// <summary>
    /// Names a service base and lists the public methods it declares itself (the service's calls).
    /// </summary>
    private static ServiceDescription Describe(Type baseType) => new()
    {
        Name = baseType.Name,
        Namespace = baseType.Namespace,
        Methods = baseType.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Where(m => !m.IsSpecialName).Select(m => m.Name).ToList()
    };
}
