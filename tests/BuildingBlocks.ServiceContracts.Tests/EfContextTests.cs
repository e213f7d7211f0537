/*
 * Exercises EfDbContextBase through a small SQLite-backed ShopDb, covering soft-delete filtering,
 * optimistic concurrency on an aggregate version, the transaction helpers, and collecting domain
 * events from tracked aggregates. Each test seeds a fresh in-memory database with four orders. The
 * connection stays open for the context's life because an in-memory SQLite database exists only
 * while a connection to it is open.
 */
using System.Data;
using BuildingBlocks.Core.Event;
using BuildingBlocks.Core.Model;
using BuildingBlocks.Core.Persistence.EfCore;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace BuildingBlocks.ServiceContracts.Tests;

[IgnoreConditionsAuditCreation(typeof(ShopOrder), "Region == 'test'")]
public record ShopOrder : Aggregate<Guid>, IHaveSoftDelete, IHaveAggregateVersion
{
    /// <summary>
    /// The seeding tests rely on this unique field to recognise an order that is already stored, so
    /// a second seeding pass adds no copies.
    /// </summary>
    [FieldSqlUnique] public string Number { get; set; }
    public string Region { get; set; }
    public int Qty { get; set; }
    public double Amount { get; set; }
    /// <summary>
    /// The concurrency test bumps this value through a second context, which makes the first
    /// context's later save fail.
    /// </summary>
    public long OriginalVersion { get; set; }
    public List<ShopOrderLine> Lines { get; set; } = new();
}

public record ShopOrderLine : Aggregate<Guid>
{
    public Guid ShopOrderId { get; set; }
    public string Product { get; set; }
    public int Qty { get; set; }
}

public record OrderPlaced(string Number) : IDomainEvent;

public class ShopDb(DbContextOptions<ShopDb> options) : EfDbContextBase(options, null)
{
    public DbSet<ShopOrder> Orders { get; set; }
    public DbSet<ShopOrderLine> Lines { get; set; }

    /// <summary>A context on an open in-memory SQLite connection, with the schema and four orders.</summary>
    public static ShopDb Seeded(SqliteConnection connection = null)
    {
        // A caller may pass its own connection; otherwise a new in-memory one is made. Opening it
        // here keeps the database alive for EnsureCreated and the seed rows.
        connection ??= new SqliteConnection("DataSource=:memory:");
        connection.Open();
        var db = new ShopDb(new DbContextOptionsBuilder<ShopDb>().UseSqlite(connection).Options);
        db.Database.EnsureCreated();
        db.Orders.AddRange(
            new ShopOrder
            {
                Number = "A-1", Region = "north", Qty = 1, Amount = 10,
                Lines = [new() { Product = "pen", Qty = 1 }, new() { Product = "ink", Qty = 2 }]
            },
            new ShopOrder { Number = "A-2", Region = "north", Qty = 5, Amount = 50, Lines = [new() { Product = "pen", Qty = 5 }] },
            new ShopOrder { Number = "B-1", Region = "south", Qty = 3, Amount = 30 },
            new ShopOrder { Number = "C-1", Region = "west", Qty = 7, Amount = 70 });
        db.SaveChanges();
        // Clearing the tracker makes each test load rows from the database instead of reusing the
        // seeded instances, so version checks start from stored values.
        db.ChangeTracker.Clear();
        return db;
    }

    /// <summary>
    /// The second context shares the same open connection and therefore the same in-memory
    /// database; a fresh ":memory:" connection would open a separate, empty one.
    /// </summary>
    public ShopDb Other() => new(new DbContextOptionsBuilder<ShopDb>().UseSqlite(Database.GetDbConnection()).Options);
}

public class EfContextTests
{
    [Fact]
    public void Soft_deleted_rows_are_hidden_but_stay_stored()
    {
        using var db = ShopDb.Seeded();
        var order = db.Orders.Single(o => o.Number == "B-1");
        // IsDeleted is set by name through the entry, since the shown record declares no such
        // member.
        db.Entry(order).Property("IsDeleted").CurrentValue = true;
        db.SaveChanges();

        Assert.Equal(3, db.Orders.Count());
        // The query filter hides the row from normal queries, yet IgnoreQueryFilters still counts
        // all four, so the save marked the row instead of removing it.
        Assert.Equal(4, db.Orders.IgnoreQueryFilters().Count());
    }

    [Fact]
    public void Saving_over_a_changed_aggregate_version_fails()
    {
        using var db = ShopDb.Seeded();
        using var other = db.Other();
        var mine = db.Orders.Single(o => o.Number == "A-1");
        var theirs = other.Orders.Single(o => o.Number == "A-1");
        theirs.Qty = 9;
        // Raising the version on the other copy and saving changes the stored value, while the
        // first context's copy keeps the version it loaded.
        theirs.OriginalVersion++;
        other.SaveChanges();

        mine.Qty = 2;
        // Saving the first copy now throws instead of overwriting the other context's change.
        Assert.Throws<DbUpdateConcurrencyException>(() => db.SaveChanges());
    }

    [Fact]
    public async Task Transactions_commit_roll_back_and_run_atomically()
    {
        using var db = ShopDb.Seeded();
        await db.BeginTransactionAsync(IsolationLevel.ReadCommitted);
        db.Orders.Add(new ShopOrder { Number = "R-1" });
        await db.SaveChangesAsync();
        // R-1 was written inside the transaction, so rolling back removes it from the database.
        await db.RollbackTransactionAsync();

        await db.BeginTransactionAsync(IsolationLevel.ReadCommitted);
        // After the rolled-back save, R-1 is still tracked as unchanged; clearing drops it so it
        // is not treated as stored.
        db.ChangeTracker.Clear();
        db.Orders.Add(new ShopOrder { Number = "K-1" });
        // No SaveChanges precedes this commit, yet K-1 ends up stored, so committing through the
        // base context also saves pending changes.
        await db.CommitTransactionAsync();

        // The action's exception escapes ExecuteTransactionalAsync, and X-1, though saved inside
        // it, is absent afterwards because the failure rolled the unit back.
        await Assert.ThrowsAsync<InvalidOperationException>(() => db.ExecuteTransactionalAsync(async () =>
        {
            db.Orders.Add(new ShopOrder { Number = "X-1" });
            await db.SaveChangesAsync();
            throw new InvalidOperationException("stop");
        }));
        db.ChangeTracker.Clear();

        // RetryOnExceptionAsync hands back the result of the wrapped query.
        var numbers = await db.RetryOnExceptionAsync(() => db.Orders.Select(o => o.Number).ToListAsync());
        Assert.DoesNotContain("R-1", numbers);
        Assert.Contains("K-1", numbers);
        Assert.DoesNotContain("X-1", numbers);
    }

    [Fact]
    public void Uncommitted_domain_events_are_read_from_tracked_aggregates_and_cleared()
    {
        using var db = ShopDb.Seeded();
        var order = new ShopOrder { Number = "E-1" };
        order.AddDomainEvent(new OrderPlaced("E-1"));
        db.Orders.Add(order);

        // The event is found on an aggregate that is only tracked and not yet saved; marking
        // events committed empties what the next read returns.
        Assert.Equal(new OrderPlaced("E-1"), Assert.Single(db.GetAllUncommittedEvents()));
        db.MarkUncommittedDomainEventAsCommitted();
        Assert.Empty(db.GetAllUncommittedEvents());
    }
}
