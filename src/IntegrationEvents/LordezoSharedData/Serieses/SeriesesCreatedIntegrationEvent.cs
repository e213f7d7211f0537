/*
 * Defines a positional record that derives from IntegrationEvent. Its seven constructor parameters
 * become init-only properties that carry the event's payload.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Serieses;

/// <summary>
/// The attribute's string is a compile-time constant,
/// "LordezoSharedData.SeriesesCreatedIntegrationEvent", because it is built from nameof.
/// </summary>
[EventName($"LordezoSharedData.{nameof(SeriesesCreatedIntegrationEvent)}")]
public record SeriesesCreatedIntegrationEvent(Guid Id, string Origin, string Code, string Description, long LastSequence
    , bool Blocked, string Module) : IntegrationEvent;
