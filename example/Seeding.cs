using BuildingBlocks.ServiceContracts.EfHelpers;
using BuildingBlocks.ServiceContracts.FakeData;
using Example.Models;

namespace Example;

/// <summary> Seeds the orders of Setup/Order.json, then fake ones as DataSeederOptions asks. </summary>
public class OrderSeeder(IServiceProvider sp, OrdersDbContext context, ILogger<EntityBaseSeeder<OrdersDbContext, Order, Guid>> logger,
    IWebHostEnvironment env) : EntityBaseSeeder<OrdersDbContext, Order, Guid>(sp, context, logger, env)
{
    public override Task SeedAllAsync<TContext>(TContext context, CancellationToken cancellationToken = default) => SeedAllAsync(cancellationToken);

    protected override IEnumerable<Order> GetPreconfiguredItems() => [];
}

/// <summary> Fake orders of one to three lines, their total the sum of the lines. </summary>
public class OrderFaker : BaseAutoFaker<Order, Guid>
{
    public OrderFaker(IServiceProvider sp) : base(sp)
    {
        RuleFor(o => o.Number, f => $"FK-{f.Random.Number(1000, 9999)}");
        RuleFor(o => o.Customer, f => f.Company.CompanyName());
        RuleFor(o => o.Lines, f => f.Make(f.Random.Number(1, 3),
            () => new OrderLine { Product = f.Commerce.ProductName(), Qty = f.Random.Number(1, 5), Price = f.Random.Number(1, 50) }).ToList());
        RuleFor(o => o.Total, (_, o) => o.Lines.Sum(l => l.Qty * l.Price));
        RuleFor(o => o.OriginalVersion, 1);
    }
}
