/*
 * Event-bus message record for a created authorized signature group, derived from the shared
 * IntegrationEvent base.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AuthorizedSignatureGroups;

/// <summary>
/// Positional parameters become init-only properties, and GroupLocationId is a string while Id is a
/// Guid.
/// </summary>
[EventName("SecuritySystem.AuthorizedSignatureGroupCreatedIntegrationEvent")]
public record AuthorizedSignatureGroupCreatedIntegrationEvent(Guid Id, string GroupLocationId, string GroupName, bool IsSubmitted, string ApprovalInstanceId) : IntegrationEvent;
