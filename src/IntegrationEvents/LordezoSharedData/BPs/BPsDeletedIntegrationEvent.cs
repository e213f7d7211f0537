/*
 * Carries the same Id, BPLineCode and Description shape as the created event, under its own name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.BPs;

[EventName($"LordezoSharedData.{nameof(BPsDeletedIntegrationEvent)}")]
public record BPsDeletedIntegrationEvent(Guid Id, string? BPLineCode, string? Description) : IntegrationEvent;
