/*
 * Finds a module's loaded assemblies and keeps the namespaces ending in .Models or .Protobuf. It
 * then collects the metadata of their classes through one shared MetadataExtractor. The database
 * context is static shared state: SetContext must run before Scan, which passes the context on to
 * the extractor for its foreign-key links.
 */
using System.Reflection;
using BuildingBlocks.EFCore;
using BuildingBlocks.GrpcStructureDemo.Models;
using Microsoft.IdentityModel.Tokens;

namespace BuildingBlocks.StructureDemo;

public static class GrpcModelScanner
{
    /// <summary>
    /// Static, so one context serves every caller, and the last SetContext call wins.
    /// </summary>
    private static AppDbContextBase? _context = null;

    private static readonly string[] TargetNamespaceSuffixes =
    {
        ".Models", ".Protobuf"
    };

    private static readonly MetadataExtractor _extractor = new();

    public static List<ModelMetadata> Scan(string Module)
    {
        List<ModelMetadata> results = new List<ModelMetadata>();
        if (_context == null)
        {
            throw new InvalidOperationException("ApplicationDbContext is not set. Call SetContext() before scanning.");
        }
        _extractor.SetContext(_context);

        foreach (var assembly in SafeTypeLoader.GetRelevantAssemblies(Module))
        {
            try
            {
                var namespaces = assembly.GetTypes()
                    .Where(t => t.Namespace != null)
                    .Select(t => t.Namespace!)
                    .Distinct()
                    .Where(ns => TargetNamespaceSuffixes.Any(s => ns.EndsWith(s)))
                    .ToArray();

                if (namespaces.Length == 0 || namespaces.IsNullOrEmpty())
                    continue;

                results.AddRange(_extractor.ExtractMetadata(assembly, namespaces, Module));
            }
            catch (Exception ex)
            {
                // An assembly whose types fail to load, or whose extraction throws, is logged and
                // skipped. The result then holds only what the other assemblies produced.
                Console.WriteLine($"Error scanning assembly {assembly.FullName}: {ex.Message}");
            }
        }
        return results;
    }

    public static void SetContext(AppDbContextBase context)
    {
        _context = context;
    }
}
