/*
 * Positional record carrying a job title's id, name, grade id, purpose, work relations,
 * JobTitleTrans and Code.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;

/// <summary>
/// GradeId is the only nullable field; the event name again follows the record's name through
/// nameof.
/// </summary>
[EventName("LordezoHR." + nameof(JobTitleUpdatedIntegrationEvent))]
public record JobTitleUpdatedIntegrationEvent(Guid Id, string Name, Guid? GradeId, string Purpose, string WorkRelations, string JobTitleTrans, string Code) : IntegrationEvent;
