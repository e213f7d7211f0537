/*
 * Event record carrying a warehousing order type and a list of order lines for stock processing,
 * published on the event bus under the name given in its attribute.
 */
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.CreateOrderToProcessStockIntegrationEvent")]
public record CreateOrderToProcessStockIntegrationEvent : OrderToProcessIntegrationEventBase
{
    public Configurations.Enums.EnumWarehousingOrderType WarehousingOrderType { get; set; } = default!;

    public List<OrderToProcessItemIntegrationDto> Items { get; set; } = default!;
    
    public CreateOrderToProcessStockIntegrationEvent()
    {
    }

    public CreateOrderToProcessStockIntegrationEvent(CreateOrderToProcessStockIntegrationEvent instance) : base(instance)
    {
        // The copy constructor assigns Items by reference, so the copy and its source share one
        // list.
        Items = instance.Items;
        WarehousingOrderType = instance.WarehousingOrderType;
    }
}
