/*
 * Declares a record deriving from IntegrationEvent that pairs an approval instance id with a
 * decision string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstances;

/// <summary>
/// The optional Guid Id sits apart from the string ApprovalInstanceId.
/// </summary>
[EventName("WorkflowService." + nameof(RequestForApprovalDecisionIntegrationEvent))]
public record RequestForApprovalDecisionIntegrationEvent(Guid? Id, string ModuleName, string ModelName, string ApprovalInstanceId, string Decision) : IntegrationEvent;
