/*
 * Defines a positional record announcing a deleted job title; it carries the same full field set
 * as the creation record, not only the id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;

[EventName("LordezoHR.JobTitleDeletedIntegrationEvent")]
public record JobTitleDeletedIntegrationEvent(
    Guid Id,
    string Name,
    Guid? GradeId,
    string Purpose,
    string WorkRelations,
    string JobTitleTrans,
    string Code
    ) : IntegrationEvent;
