/*
 * Event-bus message record for a deleted authorized signature group, with the same five fields as
 * the created event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AuthorizedSignatureGroups;

/// <summary>
/// The whole group state travels with the deletion, not just Id.
/// </summary>
[EventName("SecuritySystem.AuthorizedSignatureGroupDeletedIntegrationEvent")]
public record AuthorizedSignatureGroupDeletedIntegrationEvent(Guid Id, string GroupLocationId, string GroupName, bool IsSubmitted, string ApprovalInstanceId) : IntegrationEvent;
