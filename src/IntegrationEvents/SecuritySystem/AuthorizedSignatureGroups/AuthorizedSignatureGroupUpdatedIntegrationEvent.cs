/*
 * Event-bus message record for an updated authorized signature group, carrying every group field
 * rather than only the changed ones.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AuthorizedSignatureGroups;

/// <summary>
/// This payload has the same shape as the created and deleted events.
/// </summary>
[EventName("SecuritySystem.AuthorizedSignatureGroupUpdatedIntegrationEvent")]
public record AuthorizedSignatureGroupUpdatedIntegrationEvent(Guid Id, string GroupLocationId, string GroupName, bool IsSubmitted, string ApprovalInstanceId) : IntegrationEvent;
