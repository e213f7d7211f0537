/*
 * Turns an audit-log domain event into the integration event that requests creation of audit logs.
 * Any other domain event maps to null. Both internal-command mappings return null, so this mapper
 * never yields an internal command.
 */
using BuildingBlocks.Core;
using BuildingBlocks.Core.Event;
using BuildingBlocks.ServiceContracts.IntegrationEvents.AuditService.AuditLog;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.ServiceContracts.MapperExtensions;

public class EventMapperAuditLogs : IEventMapper
{
    public IIntegrationEvent? MapToIntegrationEvent(IDomainEvent @event)
    {
        return @event switch
        {
            CreateAuditLogsDomainEvent domainEvent => new RequestForCreateAuditLogsIntegrationEvent(
                Id: Guid.NewGuid(),
                ModelName: domainEvent.ModelName,
                ModuleName: domainEvent.ModuleName,
                UserId: domainEvent.UserId,
                RecordId: domainEvent.RecordId,
                Action: domainEvent.Action,
                Changes: domainEvent.Changes,
                OccurredAt: domainEvent.OccurredAt,
                CustomFields: domainEvent.CustomFields
            ),
            _ => null
        };
    }

    public IInternalCommand MapToInternalCommand(IDomainEvent @event)
    {
        return null;
    }

    public IInternalCommand MapToInternalCommand(IIntegrationEvent @event)
    {
        return null;
    }
}
