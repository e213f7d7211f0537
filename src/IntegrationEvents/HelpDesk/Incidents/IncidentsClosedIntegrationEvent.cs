/*
 * Carries the details of a closed help desk incident as a positional record derived from
 * IntegrationEvent. Related entities are referenced by string identifiers instead of embedded
 * objects. Dates are DateOnly values, so no time of day travels with them. RequestNO is nullable,
 * so an event may have no request number. Record equality compares Attatchement by reference, so
 * two events holding equal but separate lists are not equal. The list's contents also stay
 * changeable despite the init-only properties.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Incidents;

/// <summary>
/// Both attributes take the same literal name, so changing one string leaves the two names out of
/// step unless the other is changed too.
/// </summary>
[EventName("HelpDesk.IncidentsClosedIntegrationEvent")]
[AiAgentIntegrationEvent("HelpDesk.IncidentsClosedIntegrationEvent")]
public record IncidentsClosedIntegrationEvent                  (string   Id,
                                                                string   Subject,
                                                                string   Description,
                                                                List<string> Attatchement,
                                                                DateOnly CreateDate,
                                                                DateOnly ResponsedDate,
                                                                DateOnly DueDate,
                                                                string   ProrityId,
                                                                string   StatusId,
                                                                string   TechnicanId,
                                                                string   SiteId,
                                                                string   CategoryId,
                                                                string   SubCategoryId,
                                                                string   RequesterId,
                                                                string   UrgencyId,
                                                                string   ImpactId,
                                                                string   RequestTypeId,
                                                                string   Note,
                                                                string   ModeId,
                                                                string   Resooulation,
                                                                int?     RequestNO,
                                                                string   ChangeId) 
    :IntegrationEvent;
