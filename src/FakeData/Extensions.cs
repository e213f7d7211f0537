/*
 * Picks a random item or a fallback, and registers each direct subclass of BaseAutoFaker found in
 * the given assemblies as a scoped ICustomAutoFaker of its model and id types.
 */
using System.Reflection;
using Bogus;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.ServiceContracts.FakeData;

public static class Extensions
{
    public static TItem? PickRandomOrDefault<TItem>(this Faker faker,
        IEnumerable<TItem> items, TItem? defaultItem = default) =>
        items.Count() > 0
            ? faker.PickRandom(items)
            : defaultItem;

    public static void AddCustomFakeData(this IServiceCollection services, params Assembly[] assemblies)
    {
        var types = assemblies.SelectMany(f => f.GetTypes())
            .Where(t => t is { IsClass: true, IsAbstract: false, IsGenericType: false })
            .Where(t => t.BaseType is not null && t.BaseType.IsGenericType &&
                        t.BaseType.GetGenericTypeDefinition() == typeof(BaseAutoFaker<,>)).ToList();

        foreach (var typef in types)
        {
            services.AddScoped(typeof(ICustomAutoFaker<,>).MakeGenericType(typef.BaseType!.GenericTypeArguments[0],
                typef.BaseType.GenericTypeArguments[1]), typef);
        }
    }
}
