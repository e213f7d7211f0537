using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Genders;

/// <summary>
/// Bus name is "LordezoSharedData.GendersCreatedIntegrationEvent"; renaming the type changes it.
/// </summary>
[EventName($"{nameof(LordezoSharedData)}.{nameof(GendersCreatedIntegrationEvent)}")]
public record GendersCreatedIntegrationEvent(
    Guid Id,
    string Title
    ) : IntegrationEvent;
