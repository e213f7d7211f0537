/*
 * Announces a deleted role as an immutable record of its Id, Name, Description and AccessLevelId,
 * all non-nullable strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Roles;

[EventName("HelpDesk.RolesDeletedIntegrationEvent")]
public record RolesDeletedIntegrationEvent(string Id,
                                           string Name,
                                           string Description,
                                           string AccessLevelId) : IntegrationEvent;
