/*
 * Declares an immutable record of incident fields that derives from IntegrationEvent and is
 * published on the event bus under the name given in its attributes. Its positional parameters
 * become init-only properties, so the payload is set once at construction.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Incidents;

/// <summary>
/// Both attributes repeat the same name string, so renaming the event means editing both.
/// Description, Attatchement, Note, Resooulation, RequestNO and ChangeId may be null; every other
/// field is required.
/// </summary>
[AiAgentIntegrationEvent("HelpDesk.IncidentsCancelledIntegrationEvent")]
[EventName("HelpDesk.IncidentsCancelledIntegrationEvent")]
public record IncidentsCancelledIntegrationEvent(
    string Id,
    string Subject,
    string? Description,
   List<string>? Attatchement,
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
    string? Note,
    string ModeId,
    string? Resooulation,
    int? RequestNO,
    string? ChangeId)
    : IntegrationEvent;
