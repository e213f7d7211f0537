/*
 * Declares an immutable positional record that carries an incident's fields as one payload,
 * derives from IntegrationEvent, and is tagged with a fixed event name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Incidents;
/// <summary>
/// The name string is set here apart from the type name, so renaming the record leaves it
/// unchanged; RequestNO alone may be null.
/// </summary>
[EventName("HelpDesk.IncidentsDeletedIntegrationEvent")]
public record IncidentsDeletedIntegrationEvent(
    string Id,
    string Subject,
    string Description,
    List<string> Attatchement,
    DateOnly CreateDate,
    DateOnly ResponsedDate,
    DateOnly DueDate,
    string ProrityId,
    string StatusId,
    string TechnicanId,
    string SiteId,
    string CategoryId,
    string SubCategoryId,
    string RequesterId,
    string UrgencyId,
    string ImpactId,
    string RequestTypeId,
    string Note,
    string ModeId,
    string Resooulation,
    int? RequestNO,
    string ChangeId) : IntegrationEvent;
