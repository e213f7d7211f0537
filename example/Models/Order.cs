using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts.AttrsHelpers;

namespace Example.Models;

/// <summary>
/// A customer's order: soft-deleted, saved over its aggregate version, its total the sum of its lines.
/// </summary>
public record Order : Aggregate<Guid>, IHaveSoftDelete, IHaveAggregateVersion
{
    [FieldSqlUnique] public string Number { get; set; }

    public string Customer { get; set; }

    public double Total { get; set; }

    public long OriginalVersion { get; set; }

    public List<OrderLine> Lines { get; set; } = new();
}

public class OrderLine
{
    public Guid Id { get; set; }

    public Guid OrderId { get; set; }

    public Order Order { get; set; }

    public string Product { get; set; }

    public double Qty { get; set; }

    public double Price { get; set; }
}
