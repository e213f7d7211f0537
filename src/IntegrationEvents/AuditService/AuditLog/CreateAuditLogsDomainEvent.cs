/*
 * Carries one audit entry as a domain event: the model, module, user, action, changes, occurrence
 * time and extra string fields.
 */
using BuildingBlocks.Core.Event;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AuditService.AuditLog;

public record CreateAuditLogsDomainEvent(
    Guid Id,
    string ModelName,
    string ModuleName,
    string UserId,
    string Action,
    string Changes,
    DateTime OccurredAt,
    Dictionary<string, string> CustomFields
) : IDomainEvent
{
    /// <summary>
    /// RecordId is not a constructor parameter, so it stays null until assigned after construction,
    /// and it can be reassigned later.
    /// </summary>
    public string RecordId { get; set; }
}
