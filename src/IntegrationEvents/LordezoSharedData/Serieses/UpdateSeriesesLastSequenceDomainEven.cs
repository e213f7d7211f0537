/*
 * Defines a positional record that derives from IntegrationEvent. Its payload repeats the shared
 * seven fields, so LastSequence travels with the rest of the data.
 */
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Serieses;

/// <summary>
/// The constant resolves to "LordezoSharedData.UpdateSeriesesLastSequenceDomainEven", which is the
/// type name exactly as written.
/// </summary>
[EventName($"LordezoSharedData.{nameof(UpdateSeriesesLastSequenceDomainEven)}")]
public record UpdateSeriesesLastSequenceDomainEven(Guid Id, string Origin, string Code, string Description, long LastSequence
    , bool Blocked, string Module) : IntegrationEvent;
