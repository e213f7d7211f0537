/*
 * Declares a positional record, derived from IntegrationEvent, that carries an incident's
 * identifiers, text fields, attachment list and dates, with two attributes that attach name
 * strings to the type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Incidents;

/// <summary>
/// The nameof parts give "HelpDesk.Incidents.IncidentsCreatedIntegrationEvent" here and
/// "HelpDesk.IncidentsCreatedIntegrationEvent" on the next line. The two names differ only by the
/// Incidents segment, and both follow any rename of those identifiers.
/// </summary>
[AiAgentIntegrationEvent($"{nameof(HelpDesk)}.{nameof(Incidents)}.{nameof(IncidentsCreatedIntegrationEvent)}")]
[EventName($"{nameof(HelpDesk)}.{nameof(IncidentsCreatedIntegrationEvent)}")]
public record IncidentsCreatedIntegrationEvent(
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
  int? RequestNO, string ChangeId) : IntegrationEvent;
