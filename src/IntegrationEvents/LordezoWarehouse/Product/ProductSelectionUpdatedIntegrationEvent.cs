using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;
using ProtoBuf.Grpc;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Product
{
    /// <summary>
    /// Провайдер публикует в очередь сообщение с этим событием (ProductSelectionUpdatedIntegrationEvent). </summary>
    [EventName("LordezoWarehouse.ProductSelectionUpdatedIntegrationEvent")]
    public record ProductSelectionUpdatedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes, Dictionary<string, string> CustomFields) : IntegrationEvent;
}
