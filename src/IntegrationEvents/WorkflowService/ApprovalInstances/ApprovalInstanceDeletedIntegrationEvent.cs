/*
 * Declares a positional record deriving from IntegrationEvent that carries a snapshot of an
 * approval instance: identifiers, module and model names, optional texts, current status and
 * sequence, and ExpiresData.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstances;

/// <summary>
/// The name concatenates to "WorkflowService.ApprovalInstanceDeletedIntegrationEvent", so renaming
/// the record changes it.
/// </summary>
[EventName("WorkflowService." + nameof(ApprovalInstanceDeletedIntegrationEvent))]
public record ApprovalInstanceDeletedIntegrationEvent(
    Guid Id,
    string ApprovalDefinitionId,
    string ModuleName,
    string ModelName,
    string? RecordId,
    string? Context,
    string? Subject,
    string? Details,
    string? Url,
    string? Name,
    string? CurrentApprovalStatus,
    int CurrentApprovalSequence,
    DateTime? ExpiresData) : IntegrationEvent;
