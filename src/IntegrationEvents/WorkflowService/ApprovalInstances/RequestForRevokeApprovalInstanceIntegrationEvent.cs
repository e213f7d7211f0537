/*
 * Positional record asking to revoke the approval instance of a Guid-keyed record, with a reason
 * and custom string fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstances;

/// <summary>
/// RecordId is a Guid here, while the creation events carry it as a nullable string.
/// </summary>
[EventName("WorkflowService.RequestForRevokeApprovalInstanceIntegrationEvent")]
public record RequestForRevokeApprovalInstanceIntegrationEvent(Guid Id, Guid RecordId, string RevokeReason,
    Dictionary<string, string> CustomFields) : IntegrationEvent(Id);
