/*
 * Checks the text-driven group-by builders against the four Sale rows, both on in-memory
 * queryables and on a SQLite-backed DbContext. Each spec is a dictionary of groupBy keys,
 * expression aggregates and let bindings from variable name to type name. The DbContext forms get
 * the same entries copied into an ExpandoObject. Rows flattens whatever rows come back,
 * dictionaries or typed objects, into one sorted string, so each assertion compares a single value
 * whatever the group order.
 */
using System.Dynamic;
using BuildingBlocks.Core.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace BuildingBlocks.ServiceContracts.Tests;

public class SalesContext(DbContextOptions<SalesContext> options) : DbContext(options)
{
    public DbSet<Sale> Sales => Set<Sale>();

    /// <summary> All sales stored in SQLite in memory, on a connection the caller keeps open. </summary>
    public static SalesContext Seeded(SqliteConnection connection)
    {
        // SQLite drops an in-memory database when its last connection closes, so the connection is
        // opened before the context and schema use it.
        connection.Open();
        var db = new SalesContext(new DbContextOptionsBuilder<SalesContext>().UseSqlite(connection).Options);
        db.Database.EnsureCreated();
        db.Sales.AddRange(Sale.All());
        db.SaveChanges();
        // Lets the parser resolve type names from this assembly, such as the "Sale" named in let
        // entries.
        ExpressionParserExtension.RegisterTypesFromAssembly(typeof(Sale).Assembly);
        return db;
    }
}

public class DynamicGroupByTests
{
    /// <summary>
    /// Every spec built here binds x to Sale; only the groupBy and expression maps vary.
    /// </summary>
    private static Dictionary<string, object> Spec(Dictionary<string, object> groupBy, Dictionary<string, object> expression) =>
        new() { ["groupBy"] = groupBy, ["expression"] = expression, ["let"] = new Dictionary<string, object> { ["x"] = "Sale" } };

    /// <summary>
    /// Each row's listed fields are read by key when the row is a dictionary and by reflected
    /// property otherwise, then joined with commas; rows are sorted and joined with semicolons. For
    /// example, the Qty 3 group of the first test becomes "3,60,40,1".
    /// </summary>
    private static string Rows(System.Collections.IEnumerable rows, params string[] names) =>
        string.Join(";", rows.Cast<object>()
            .Select(r => string.Join(",", names.Select(n =>
                r is IDictionary<string, object> d ? d[n] : r.GetType().GetProperty(n)!.GetValue(r))))
            .Order());

    [Fact]
    public void GroupBy_V8_groups_a_list_by_an_int_key()
    {
        var spec = Spec(new() { ["Qty"] = "x.Qty" },
            new() { ["Total"] = "sum(x.Amount)", ["Top"] = "max(x.Amount)", ["Named"] = "where(x.Customer == 'Bob') count" });

        // Qty 1 holds Ann's 10 and no Bob; Qty 3 holds Bob's 20 and Cid's 40, so Total 60, Top 40
        // and one Bob; Qty 5 holds Bob's 30.
        var rows = Sale.All().AsQueryable().CreateGroupByExpressionV8(spec);

        Assert.Equal("1,10,10,0;3,60,40,1;5,30,30,1", Rows(rows, "Qty", "Total", "Top", "Named"));
    }

    [Fact]
    public void GroupBy_older_form_keeps_select_sum_and_max()
    {
        var spec = Spec(new() { ["Customer"] = "x.Customer" },
            new() { ["Total"] = "Select(x.Amount) Sum", ["Top"] = "Select(x.Amount) Max" });

        // By customer, Bob's two sales give Total 20+30=50 and Top 30.
        var rows = Sale.All().AsQueryable().CreateGroupByExpression(spec);

        Assert.Equal("Ann,10,10;Bob,50,30;Cid,40,40", Rows(rows, "Customer", "Total", "Top"));
    }

    [Fact]
    public void GroupBy_on_a_DbContext_gives_dictionary_rows()
    {
        using var connection = new SqliteConnection("DataSource=:memory:");
        using var db = SalesContext.Seeded(connection);
        var expando = new ExpandoObject();
        foreach (var (key, value) in Spec(new() { ["Qty"] = "x.Qty" },
                     new() { ["Total"] = "sum(x.Amount)", ["Count"] = "count" }))
            ((IDictionary<string, object>)expando)[key] = value;
        var older = new ExpandoObject();
        foreach (var (key, value) in Spec(new() { ["Qty"] = "x.Qty" }, new() { ["Total"] = "Select(x.Amount) Sum" }))
            ((IDictionary<string, object>)older)[key] = value;

        // The y entry names no type the parser knows, and the assertion below expects it to be
        // left out, leaving only x bound to Sale.
        var lets = new Dictionary<string, string> { ["x"] = "Sale", ["y"] = "NoSuchType" }.GetLetVariable();
        // ToList runs the grouping against SQLite while the context is still alive.
        var rows = ExpressionParserExtension.CreateGroupByExpressionV7(db, expando).ToList();
        var olderRows = ExpressionParserExtension.CreateGroupByExpression(db, older).ToList();

        Assert.Equal(typeof(Sale), Assert.Single(lets).Value.Type);
        Assert.Equal("1,10,1;3,60,2;5,30,1", Rows(rows, "Qty", "Total", "Count"));
        Assert.Equal("1,10;3,60;5,30", Rows(olderRows, "Qty", "Total"));
    }

    [Fact]
    public void Group_paths_where_and_select_keep_inner_segments_that_end_in_the_let_name()
    {
        using var connection = new SqliteConnection("DataSource=:memory:");
        using var db = SalesContext.Seeded(connection);
        // Customer ends in the letter r, the let name, so these paths test that such a member
        // segment survives when the variable is resolved. Every customer name has three letters:
        // one group of Size 3, four rows counted and 3×4=12 letters.
        var spec = new Dictionary<string, object>
        {
            ["groupBy"] = new Dictionary<string, object> { ["Size"] = "r.Customer.Length" },
            ["expression"] = new Dictionary<string, object> { ["Named"] = "where(r.Customer.Length > 2) count", ["Letters"] = "Select(r.Customer.Length) Sum" },
            ["let"] = new Dictionary<string, object> { ["r"] = "Sale" }
        };
        var expando = new ExpandoObject();
        foreach (var (key, value) in spec)
            ((IDictionary<string, object>)expando)[key] = value;

        // The V8 and V7 forms are asserted on Size and Named only; Letters is checked on the older
        // form.
        Assert.Equal("3,4", Rows(Sale.All().AsQueryable().CreateGroupByExpressionV8(spec, "r"), "Size", "Named"));
        Assert.Equal("3,4,12", Rows(Sale.All().AsQueryable().CreateGroupByExpression(spec, "r"), "Size", "Named", "Letters"));
        Assert.Equal("3,4", Rows(ExpressionParserExtension.CreateGroupByExpressionV7(db, expando).ToList(), "Size", "Named"));
        Assert.Equal("3,4,12", Rows(ExpressionParserExtension.CreateGroupByExpression(db, expando).ToList(), "Size", "Named", "Letters"));
    }
}
