/*
 * Positional record describing a new approval instance: the record it concerns, descriptive text,
 * and its current approval status and sequence.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstances;

/// <summary>
/// Id, ApprovalDefinitionId, Name and CurrentApprovalSequence are the only non-nullable fields.
/// </summary>
[EventName("WorkflowService.ApprovalInstanceCreatedIntegrationEvent")]
public record ApprovalInstanceCreatedIntegrationEvent(Guid Id, string ApprovalDefinitionId, string? ModuleName,
    string? ModelName,
    string? RecordId, string? Context, string? Subject, string? Details, string? Url, string Name,
    string? CurrentApprovalStatus,
    int CurrentApprovalSequence, DateTime? ExpiresData) : IntegrationEvent;
