/*
 * Event record announcing a gender's Title alongside its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Genders;

/// <summary>
/// Bus name is "LordezoSharedData.GendersUpdatedIntegrationEvent"; renaming the type changes it.
/// </summary>
[EventName($"{nameof(LordezoSharedData)}.{nameof(GendersUpdatedIntegrationEvent)}")]
public record GendersUpdatedIntegrationEvent(
    Guid Id,
    string Title
    ) : IntegrationEvent;
