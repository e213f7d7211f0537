/*
 * Defines an immutable positional record announcing a created job title, holding its id, name,
 * optional grade id, descriptive texts and code.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;

[EventName("LordezoHR.JobTitleCreatedIntegrationEvent")]
public record JobTitleCreatedIntegrationEvent(
    Guid Id,
    string Name,
    Guid? GradeId,
    string Purpose,
    string WorkRelations,
    string JobTitleTrans,
    string Code
    ) : IntegrationEvent;
