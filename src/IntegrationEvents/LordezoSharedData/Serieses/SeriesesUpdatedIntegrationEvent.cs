/*
 * Defines a positional record that derives from IntegrationEvent. It holds the same seven-field
 * payload as the created and deleted events.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Serieses;

/// <summary>
/// The attribute's string resolves at compile time to
/// "LordezoSharedData.SeriesesUpdatedIntegrationEvent".
/// </summary>
[EventName($"LordezoSharedData.{nameof(SeriesesUpdatedIntegrationEvent)}")]
public record SeriesesUpdatedIntegrationEvent(Guid Id, string Origin, string Code, string Description, long LastSequence
    , bool Blocked, string Module) : IntegrationEvent;
