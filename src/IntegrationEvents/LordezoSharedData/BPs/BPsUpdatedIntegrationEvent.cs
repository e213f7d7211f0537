/*
 * Same three-field shape as the created and deleted BP events, and its attribute name follows the
 * type name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.BPs;

[EventName($"LordezoSharedData.{nameof(BPsUpdatedIntegrationEvent)}")]    
public record BPsUpdatedIntegrationEvent(Guid Id, string? BPLineCode, string? Description) : IntegrationEvent;
