/*
 * Declares the integration event for a sales order movement. The event wraps one
 * SalesOrderMovesParam holding the order and operation record ids, a warehousing order type, the
 * moved item lines and a free string dictionary.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales;

[EventName("LordezoSales.SalesOrderMovesIntegrationEvent")]
public record SalesOrderMovesIntegrationEvent(SalesOrderMovesParam orderMovement) : IntegrationEvent;

public record SalesOrderMovesParam
{
    public Guid OrderId { get; set; }
    public EnumWarehousingOrderType WarehousingOrderType { get; set; }
    public Guid OperationRecordId { get; set; }
    /// <summary>
    /// OrderItems has no initializer, so it is null until a sender assigns it; keyValuePairs below
    /// behaves the same way.
    /// </summary>
    public List<OrderMovementItemIntegrationDto> OrderItems { get; set; }
    public Dictionary<string , string> keyValuePairs { get; set; }
}

public record OrderMovementItemIntegrationDto
{
    public Guid ItemId { get; set; }
    public Guid? OrderItemId { get; set; }
    /// <summary>
    /// Qty, UnitId and Price are nullable, so an item line may leave them unset.
    /// </summary>
    public double? Qty { get; set; }
    public Guid? UnitId { get; set; }
    public double? Price { get; set; }
}
