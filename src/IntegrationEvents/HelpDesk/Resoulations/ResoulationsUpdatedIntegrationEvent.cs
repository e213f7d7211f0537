/*
 * Positional record whose ten constructor parameters match the deleted event in name, type and
 * order: the string Id, Title, Content and linked ids, then the DateOnly ReviewDate and
 * ExpireDate.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Resoulations;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Resoulations;

[EventName("HelpDesk.ResoulationsUpdatedIntegrationEvent")]
public record ResoulationsUpdatedIntegrationEvent
    (string Id, string Title, string Content, string IncidentId, string DomainId, 
    string SourceId, string CategoryId, string SubCategoryId,
    DateOnly ReviewDate, DateOnly ExpireDate) : IntegrationEvent;
