/*
 * Describes the creation of a Resoulations entry as an immutable positional record: its Id, Title
 * and Content, the string IDs of the incident, domain, source, category and subcategory it links
 * to, and review and expire dates.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Resoulations;

/// <summary>
/// Equality compares all ten values, and the dates hold no time of day.
/// </summary>
[EventName("HelpDesk.ResoulationsCreatedIntegrationEvent")]
public record ResoulationsCreatedIntegrationEvent(string Id,
                                                  string Title,
                                                  string Content,
                                                  string IncidentId,
                                                  string DomainId,
                                                  string SourceId,
                                                  string CategoryId,
                                                  string SubCategoryId,
                                                  DateOnly ReviewDate,
                                                  DateOnly ExpireDate) : IntegrationEvent;
