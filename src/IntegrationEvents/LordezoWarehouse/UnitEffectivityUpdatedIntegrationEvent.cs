using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// nameof keeps only the last namespace segment, giving
/// "LordezoWarehouse.UnitEffectivityUpdatedIntegrationEvent"; this event has no DocCode.
/// </summary>
[EventName($"{nameof(BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse)}.{nameof(UnitEffectivityUpdatedIntegrationEvent)}")]
public record UnitEffectivityUpdatedIntegrationEvent(Guid Id, string TheCode, string TheDescription, bool? IsEnabled, string Notes, 
    Dictionary<string,string> CustomFields) : IntegrationEvent;
