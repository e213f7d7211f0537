using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Genders;

/// <summary>
/// Bus name is "LordezoSharedData.GendersDeletedIntegrationEvent"; carries the Title as well as
/// the Id.
/// </summary>
[EventName($"{nameof(LordezoSharedData)}.{nameof(GendersDeletedIntegrationEvent)}")]
public record GendersDeletedIntegrationEvent(
    Guid Id,
    string Title
    ) : IntegrationEvent;
