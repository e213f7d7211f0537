/*
 * Event record announcing a deleted fee, carrying every fee field rather than only its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Fees;

/// <summary>
/// Bus name resolves to "LordezoSharedData.FeesDeletedIntegrationEvent".
/// </summary>
[EventName($"{nameof(LordezoSharedData)}.{nameof(FeesDeletedIntegrationEvent)}")]
public record FeesDeletedIntegrationEvent(
    Guid Id,
    string Code,
    string Name,
    string Type,
    string Grade,
    string Class,
    string Amount
    ) : IntegrationEvent;
