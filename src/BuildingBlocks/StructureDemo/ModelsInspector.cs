/*
 * Loads the App.Grpc.Protobuf assembly by name and prints each type whose namespace ends in
 * .Models to the console. Each type is listed with its properties, plus the public instance
 * methods it declares with their parameters. Accessors and other special-name methods are filtered
 * out, so only ordinary methods are listed.
 */
using System.Reflection;

namespace BuildingBlocks.StructureDemo;

public class ModelsInspector
{
    public static void InspectModels()
    {
        var assembly = Assembly.Load("App.Grpc.Protobuf");

        var modelTypes = assembly.GetTypes()
            .Where(t => t.Namespace != null && t.Namespace.EndsWith(".Models"))
            .ToList();

        foreach (var type in modelTypes)
        {
            Console.WriteLine($"=== {type.FullName} ===");
            Console.WriteLine($"Namespace: {type.Namespace}");

            // Properties
            Console.WriteLine("\nProperties:");
            foreach (var prop in type.GetProperties())
            {
                Console.WriteLine($"  {prop.PropertyType.Name} {prop.Name}");
            }

            // Methods
            Console.WriteLine("\nMethods:");
            foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                         .Where(m => !m.IsSpecialName))
            {
                string parameters = GetParams(method);
                Console.WriteLine($"  {method.ReturnType.Name} {method.Name}({parameters})");
            }

            // "\n".PadRight(50, '=') yields a newline followed by 49 '=' characters, printed as a
            // separator line.
            Console.WriteLine("\n".PadRight(50, '='));
        }
    }

    /// <summary>
    /// Example: Save(string name, int count) gives "String name, Int32 count"; a method without
    /// parameters gives an empty string.
    /// </summary>
    private static string GetParams(MethodInfo method)
    {
        return string.Join(", ",
            method.GetParameters()
                .Select(p => $"{p.ParameterType.Name} {p.Name}"));
    }
}
