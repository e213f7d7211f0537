/*
 * Record derived from IntegrationEvent that carries an incident's subject, description,
 * Attatchement list, three DateOnly dates and many string ids. RequestNO is the only member marked
 * nullable. Record equality compares the Attatchement list by reference, so two events holding
 * equal but separate lists are not equal.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Incidents;

/// <summary>
/// Both attributes receive the same name string.
/// </summary>
[EventName("HelpDesk.IncidentsUpdatedIntegrationEvent")]
[AiAgentIntegrationEvent("HelpDesk.IncidentsUpdatedIntegrationEvent")]
public record IncidentsUpdatedIntegrationEvent(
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
       string ChangeId)
    : IntegrationEvent;
