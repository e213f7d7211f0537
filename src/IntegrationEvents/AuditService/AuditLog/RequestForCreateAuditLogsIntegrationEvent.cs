/*
 * Defines an immutable request to create an audit log entry: the model, module, record and user,
 * the action, its changes as one string, when it occurred, and extra string fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AuditService.AuditLog;

/// <summary>
/// Unlike the workflow events, this event has no AiAgentIntegrationEvent attribute.
/// </summary>
[RequestIntegrationEvent("AppAIAgent.RequestForCreateAuditLogsIntegrationEvent")]
[EventName("AppAIAgent.RequestForCreateAuditLogsIntegrationEvent")]
public record RequestForCreateAuditLogsIntegrationEvent(
    Guid Id,
    string ModelName,
    string ModuleName,
    string UserId,
    string RecordId,
    string Action,
    string Changes,
    DateTime OccurredAt,
    Dictionary<string, string> CustomFields) : global::BuildingBlocks.EventBus.Events.IntegrationEvent;
