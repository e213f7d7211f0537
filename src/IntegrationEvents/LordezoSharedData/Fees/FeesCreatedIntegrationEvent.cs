using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Fees;

/// <summary>
/// Bus name resolves to "LordezoSharedData.FeesCreatedIntegrationEvent"; Amount travels as text,
/// with no numeric format fixed.
/// </summary>
[EventName($"{nameof(LordezoSharedData)}.{nameof(FeesCreatedIntegrationEvent)}")]
public record FeesCreatedIntegrationEvent(
    Guid Id,
    string Code,
    string Name,
    string Type,
    string Grade,
    string Class,
    string Amount
    ) : IntegrationEvent;
