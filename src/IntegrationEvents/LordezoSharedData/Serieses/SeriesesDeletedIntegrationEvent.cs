/*
 * Defines a positional record that derives from IntegrationEvent. Its payload has the same seven
 * fields, in the same order, as the created event.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Serieses;

/// <summary>
/// Because nameof is used, the string follows the type's name through renames. Here it yields
/// "LordezoSharedData.SeriesesDeletedIntegrationEvent".
/// </summary>
[EventName($"LordezoSharedData.{nameof(SeriesesDeletedIntegrationEvent)}")]
public record SeriesesDeletedIntegrationEvent(Guid Id, string Origin, string Code, string Description, long LastSequence
    , bool Blocked, string Module) : IntegrationEvent;
