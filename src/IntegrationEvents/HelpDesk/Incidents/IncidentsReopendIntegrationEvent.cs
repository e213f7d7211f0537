/*
 * Declares an immutable positional record carrying a help-desk incident's fields as an
 * IntegrationEvent on the event bus.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Incidents;


/// <summary>
/// Both attributes receive the same name string, so renaming one should rename the other. Record
/// equality compares the attachment list by reference, so events with separate but identical lists
/// are unequal.
/// </summary>
[EventName("HelpDesk.IncidentsReopendIntegrationEvent")]
[AiAgentIntegrationEvent("HelpDesk.IncidentsReopendIntegrationEvent")]
public record IncidentsReopendIntegrationEvent(
    string Id,
    string Subject,
    string Description,
    List<string>? Attatchement,
    DateOnly CreateDate,
    DateOnly ResponsedDate,
    DateOnly DueDate,

    string? ProrityId,
    string? StatusId,
    string? TechnicanId,


    string? SiteId,
    string? CategoryId,
    string? SubCategoryId,
    string? RequesterId,

    string? UrgencyId,
    string? ImpactId,
    string? RequestTypeId,
    string? Note,
    string? ModeId,
    string? Resooulation,
    int? RequestNO,
    string? ChangeId
) : IntegrationEvent { };
