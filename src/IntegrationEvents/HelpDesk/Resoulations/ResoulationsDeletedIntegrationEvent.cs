/*
 * Positional record carrying Id, Title, Content, IncidentId, DomainId, SourceId, CategoryId and
 * SubCategoryId strings, plus ReviewDate and ExpireDate as DateOnly values without a time of day.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Resoulations;

[EventName("HelpDesk.ResoulationsDeletedIntegrationEvent")]
public record ResoulationsDeletedIntegrationEvent
    (string Id, string Title, string Content, string IncidentId, string DomainId, 
    string SourceId, string CategoryId, string SubCategoryId,
    DateOnly ReviewDate, DateOnly ExpireDate) : IntegrationEvent;
