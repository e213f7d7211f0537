/*
 * Loads the App.Grpc.Protobuf assembly by name and prints every type under three namespace
 * prefixes to the console, with its properties and the public instance methods it declares itself.
 * Nothing is returned.
 */
using System.Reflection;

namespace BuildingBlocks.StructureDemo;

public class AssemblyInspector
{
    public static void InspectAssembly()
    {
        // Assembly.Load throws if the assembly cannot be resolved, and nothing here catches that.
        var assembly = Assembly.Load("App.Grpc.Protobuf");

        var modelTypes = assembly.GetTypes()
            .Where(t => t.Namespace != null &&
                        (t.Namespace.StartsWith("App.Grpc.Protobuf.AppAIAgent") ||
                         t.Namespace.StartsWith("AppAIAgent.LLMConfigurations.Models") ||
                         t.Namespace.StartsWith("AppAIAgent.Transitions.Models")))
            .ToList();

        foreach (var type in modelTypes)
        {
            Console.WriteLine($"Type: {type.FullName}");
            Console.WriteLine($"Namespace: {type.Namespace}");

            // In tất cả properties
            Console.WriteLine("Properties:");
            foreach (var prop in type.GetProperties())
            {
                Console.WriteLine($"  {prop.PropertyType.Name} {prop.Name}");
            }

            Console.WriteLine("Methods:");
            // DeclaredOnly keeps inherited methods such as ToString out. Property accessors
            // (get_/set_) still appear here because special names are not filtered.
            foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                Console.WriteLine($"  {method.ReturnType.Name} {method.Name}()");
            }
            Console.WriteLine("----------------------");
        }
    }
}
