/*
 * Integration event carrying a list of entries, each pairing an advice order id and a sales order
 * line id with a success flag and an optional message.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoManufacturing.Order;

[EventName($"LordezoManufacturing.PlannedProductionOrderCreatedIntegrationEvent")]
public record PlannedProductionOrderCreatedIntegrationEvent(List<PlannedProductionOrderCreatedIntegration> Orders) : IntegrationEvent
{
    /// <summary>
    /// Declaring the property explicitly replaces the generated one, and it is initialized from the
    /// positional parameter.
    /// </summary>
    public List<PlannedProductionOrderCreatedIntegration> Orders { get; init; } = Orders;
}

public record PlannedProductionOrderCreatedIntegration
{
    public Guid AdviceOrderId { get; set; }

    public Guid SalesOrderLineId { get; set; }

    /// <summary>
    /// Defaults to true, so an entry reports success unless it is set to false.
    /// </summary>
    public bool IsSuccess { get; set; } = true;

    public string? ExceptionMsg { get; set; }
}
