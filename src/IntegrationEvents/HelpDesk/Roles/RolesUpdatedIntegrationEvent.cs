/*
 * Announces an updated role with the same four strings as the deleted event, so only the type and
 * attribute name differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Roles;

[EventName("HelpDesk.RolesUpdatedIntegrationEvent")]
public record RolesUpdatedIntegrationEvent(string Id,
                                           string Name,
                                           string Description,
                                           string AccessLevelId) : IntegrationEvent;
