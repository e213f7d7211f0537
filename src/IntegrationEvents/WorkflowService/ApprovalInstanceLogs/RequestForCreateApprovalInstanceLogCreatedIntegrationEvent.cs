/*
 * Describes a requested log entry for an approval instance through settable properties rather than
 * a positional constructor, so senders fill it with an object initializer.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.WorkflowService.ApprovalInstanceLogs;

[EventName("WorkflowService.RequestForCreateApprovalInstanceLogCreatedIntegrationEvent")]
public record RequestForCreateApprovalInstanceLogCreatedIntegrationEvent : IntegrationEvent
{
    public Guid Id { get; set; }
    public string Title { get; set; }
    public string Details { get; set; }
    public string EventTypeLog { get; set; }
    /// <summary>
    /// Held as a string, unlike the Guid Id above.
    /// </summary>
    public string ApprovalInstanceId { get; set; }
    public List<string> Attachments { get; set; }
    public DateTime? OccurredAt { get; set; }
    public string ApprovalInstanceStepSeqName { get; set; }
    public string LoggedBy { get; set; }
    /// <summary>
    /// Only this member and OccurredAt are declared nullable.
    /// </summary>
    public Dictionary<string, string>? CustomFields { get; set; }
}
