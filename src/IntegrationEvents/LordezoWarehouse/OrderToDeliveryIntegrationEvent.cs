/*
 * A positional record event naming the source module, the order document name and the source
 * order's ID for delivery.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.OrderToDeliveryIntegrationEvent")]
public record OrderToDeliveryIntegrationEvent(
    Guid Id,
    string SourceModule,//مصدر التسليم
    string OrderDocName,//الطلب
    Guid SourceOrderId//رقم الطلب  
) : IntegrationEvent;
