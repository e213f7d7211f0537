/*
 * Positional record asking for the approval instance of a record to be cancelled, with a reason
 * and extra string fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstances;

/// <summary>
/// Record equality compares CustomFields by dictionary reference, not by its entries.
/// </summary>
[EventName("WorkflowService.RequestForCancelApprovalInstanceIntegrationEvent")]
public record RequestForCancelApprovalInstanceIntegrationEvent(Guid Id, Guid RecordId, string CancelationReason,
    Dictionary<string, string> CustomFields) : IntegrationEvent(Id);
