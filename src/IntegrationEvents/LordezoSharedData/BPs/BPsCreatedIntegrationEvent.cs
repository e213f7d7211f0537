/*
 * Record carrying an Id plus nullable BPLineCode and Description.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.BPs;

/// <summary>
/// nameof keeps this name in step with type renames.
/// </summary>
[EventName($"LordezoSharedData.{nameof(BPsCreatedIntegrationEvent)}")]
public record BPsCreatedIntegrationEvent(Guid Id, string? BPLineCode, string? Description) : IntegrationEvent;
