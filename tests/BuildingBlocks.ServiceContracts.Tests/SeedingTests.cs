/*
 * Runs the entity seeders and fake-data generators found by assembly scan against an in-memory
 * SQLite ShopDb hosted in a web application, with DataSeederOptions read from in-memory
 * configuration. Seed builds the host, runs every IDataSeeder by ascending Order for the given
 * number of passes, and returns a fresh context on the same connection. Orders come from a fixed
 * item, a JSON file under a temporary content root, and the faker; lines are generated for stored
 * orders.
 */
using BuildingBlocks.EFCore;
using BuildingBlocks.ServiceContracts.EfHelpers;
using BuildingBlocks.ServiceContracts.FakeData;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BuildingBlocks.ServiceContracts.Tests;

public class ShopOrderSeeder(IServiceProvider sp, ShopDb context, ILogger<EntityBaseSeeder<ShopDb, ShopOrder, Guid>> logger, IWebHostEnvironment env)
    : DefaultEntitySeederStorable<ShopDb, ShopOrder>(sp, context, logger, env)
{
    /// <summary>
    /// Each test run gets its own temp directory; the static constructor writes
    /// Setup/ShopOrder.json there before any instance reads contentRootPath.
    /// </summary>
    public static readonly string Root = Directory.CreateTempSubdirectory("seed").FullName;

    static ShopOrderSeeder()
    {
        Directory.CreateDirectory(Path.Combine(Root, "Setup"));
        // The file contributes J-1 next to the preconfigured P-1.
        File.WriteAllText(Path.Combine(Root, "Setup", "ShopOrder.json"), """[{ "Number": "J-1", "Region": "east" }]""");
    }

    protected override string contentRootPath => Root;

    protected override IEnumerable<ShopOrder> GetPreconfiguredItems() => [new ShopOrder { Number = "P-1", Region = "north" }];
}

public class ShopOrderLineSeeder(IServiceProvider sp, ShopDb context, ILogger<EntityBaseSeeder<ShopDb, ShopOrderLine, Guid>> logger, IWebHostEnvironment env)
    : DefaultEntitySeederWithParentDefault<ShopDb, ShopOrderLine, ShopOrder>(sp, context, logger, env)
{
    /// <summary>
    /// Seed sorts seeders by ascending Order, so this one runs after seeders with a lower Order.
    /// </summary>
    public override int Order => 1;
}

public class ShopOrderFaker : BaseAutoFaker<ShopOrder, Guid>
{
    /// <summary>
    /// Lines start empty, so generated orders carry no child rows of their own.
    /// </summary>
    public ShopOrderFaker(IServiceProvider sp) : base(sp) => RuleFor(o => o.Lines, _ => new List<ShopOrderLine>());
}

public class ShopOrderLineFaker(IServiceProvider sp) : BaseAutoFaker<ShopOrderLine, Guid>(sp), ICustomAutoFaker<ShopOrder, ShopOrderLine, Guid>
{
    /// <summary>
    /// Generates count lines and points each at the given parent's Id.
    /// </summary>
    public async Task<List<ShopOrderLine>> GenerateList(ShopOrder item, int count = 10)
    {
        var lines = await GenerateList(count);
        lines.ForEach(l => l.ShopOrderId = item.Id);
        return lines;
    }
}

public class SeedingTests
{
    private static async Task<ShopDb> Seed(int runs, params string[] settings)
    {
        var builder = WebApplication.CreateBuilder();
        // Each "key=value" setting becomes "DataSeederOptions:key", and nested paths such as
        // PerEntityOptions:ShopOrder:EnableFakeData keep their colons.
        builder.Configuration.AddInMemoryCollection(settings.Select(s => s.Split('='))
            .ToDictionary(kv => "DataSeederOptions:" + kv[0], kv => kv[1]));
        // This opened connection is shared by the registered context and the returned one, so the
        // seeded data is still reachable after the host and scope are disposed.
        var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();
        builder.Services.AddDbContext<ShopDb>(o => o.UseSqlite(connection));
        builder.Services.AddCustomEntitiesSeeders(typeof(SeedingTests).Assembly);
        // The consumer tests' seeder works on a context of their own, which this host doesn't have.
        builder.Services.Remove(builder.Services.Single(d => d.ImplementationType == typeof(CartSeeder)));
        builder.Services.AddCustomFakeData(typeof(SeedingTests).Assembly);

        await using var app = builder.Build();
        using var scope = app.Services.CreateScope();
        await scope.ServiceProvider.GetRequiredService<ShopDb>().Database.EnsureCreatedAsync();
        // Running several passes lets a test check that a later pass adds nothing new.
        for (var run = 0; run < runs; run++)
        {
            foreach (var seeder in scope.ServiceProvider.GetServices<IDataSeeder>().OrderBy(s => s.Order))
            {
                await seeder.SeedAllAsync();
            }
        }

        return new ShopDb(new DbContextOptionsBuilder<ShopDb>().UseSqlite(connection).Options);
    }

    [Fact]
    public async Task Seeders_add_items_file_rows_fakes_and_children_of_stored_parents()
    {
        // Four orders are expected: the preconfigured P-1, the file's J-1, and two fakes from
        // FakeDataCount=2.
        using var db = await Seed(1, "EnableFakeData=true", "FakeDataCount=2", "FakeDataWhenCountLessThan=10");

        var orders = db.Orders.Include(o => o.Lines).ToList();
        Assert.Equal(4, orders.Count);
        Assert.Contains(orders, o => o.Number == "P-1");
        Assert.Contains(orders, o => o.Number == "J-1");
        Assert.Equal([1, 2], orders.Where(o => o.Lines.Count > 0).Select(o => o.Lines.Count).Order());
    }

    [Fact]
    public async Task Per_entity_options_override_the_global_ones()
    {
        // The per-entity switch turns fake orders off despite the global setting, leaving P-1 and
        // J-1, and no lines are stored.
        using var db = await Seed(1, "EnableFakeData=true", "FakeDataCount=3", "PerEntityOptions:ShopOrder:EnableFakeData=false");

        Assert.Equal(["J-1", "P-1"], db.Orders.Select(o => o.Number).AsEnumerable().Order());
        Assert.Empty(db.Lines);
    }

    [Fact]
    public async Task Seeding_again_skips_items_matching_a_stored_row_on_a_unique_field()
    {
        // With SeedOnlyIfEmpty off, the second pass runs again but matches P-1 and J-1 by their
        // unique Number and adds no copies.
        using var db = await Seed(2, "SeedOnlyIfEmpty=false");

        Assert.Equal(["J-1", "P-1"], db.Orders.Select(o => o.Number).AsEnumerable().Order());
    }

    [Fact]
    public async Task Auto_faker_fills_the_top_level_members()
    {
        // A null service provider suffices here; the three generated orders get distinct ids and a
        // non-empty Number.
        var orders = await new ShopOrderFaker(null).GenerateList(3);

        Assert.All(orders, o => Assert.False(string.IsNullOrEmpty(o.Number)));
        Assert.Equal(3, orders.Select(o => o.Id).Distinct().Count());
    }
}
