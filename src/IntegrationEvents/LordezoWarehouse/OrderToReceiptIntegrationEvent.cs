using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Renaming this record changes the name built here:
/// "LordezoWarehouse.OrderToReceiptIntegrationEvent".
/// </summary>
[EventName("LordezoWarehouse." + nameof(OrderToReceiptIntegrationEvent))]
public record OrderToReceiptIntegrationEvent(
    Guid Id,
    string SourceModule,
    string OrderDocName,
    Guid SourceOrderId) : IntegrationEvent(Id);
