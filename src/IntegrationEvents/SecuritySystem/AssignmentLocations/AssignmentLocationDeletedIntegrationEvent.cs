/*
 * Record with the same id and name fields as the created and updated location records.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AssignmentLocations;

/// <summary>
/// Resolves to "SecuritySystem.AssignmentLocationDeletedIntegrationEvent"; renaming the type
/// changes this string with it.
/// </summary>
[EventName($"SecuritySystem.{nameof(AssignmentLocationDeletedIntegrationEvent)}")]
public record AssignmentLocationDeletedIntegrationEvent(Guid Id, string LocationName) : IntegrationEvent;
