using System.Reflection;

namespace BuildingBlocks.StructureDemo;

public static class SafeTypeLoader
{
    /// <summary>
    /// Lấy tất cả type từ các assembly liên quan đến target modules một cách an toàn
    /// </summary>
    public static IEnumerable<Type> GetAllTypes()
    {
        // Types are gathered from every loaded non-dynamic assembly except those whose name
        // contains "System.", "Microsoft." or "Microsoft.SemanticKernel".
        var types = new List<Type>();
        var loaded = new HashSet<string>(); // tránh duyệt lại cùng 1 assembly

        foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            try
            {
                // Bỏ qua các assembly không hợp lệ hoặc không liên quan
                if (assembly.IsDynamic
                    || assembly.FullName?.Contains("Microsoft.SemanticKernel") == true
                    || assembly.FullName?.Contains("System.") == true
                    || assembly.FullName?.Contains("Microsoft.") == true)
                    continue;

                // Bỏ qua assembly đã duyệt
                if (!loaded.Add(assembly.FullName ?? string.Empty))
                    continue;

                // Load các type trong assembly an toàn
                Type[] assemblyTypes;
                try
                {
                    assemblyTypes = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // When some types fail to load, the ones that did load are still used; failed
                    // entries come back null and are dropped.
                    assemblyTypes = ex.Types.Where(t => t != null).ToArray()!;
                }

                types.AddRange(assemblyTypes.Where(t => t != null)!);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error loading types from assembly {assembly.FullName}: {ex.Message}");
            }
        }

        return types;
    }

    /// <summary>
    /// Lọc các assembly chứa namespace liên quan đến target modules
    /// </summary>
    public static IEnumerable<Assembly> GetRelevantAssemblies(string Module)
    {
        var targetPrefixes = new[]
        {
            "App.Grpc",
            Module
        };

        return AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => !a.IsDynamic
                     && targetPrefixes.Any(p => a.FullName?.StartsWith(p) == true)
                     && a.FullName?.Contains("Microsoft.SemanticKernel") == false);
    }
}
