/*
 * Carries an urgency's identifier, name and description after an update, in an immutable event
 * record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Urgencys;

[EventName("HelpDesk.UrgencysUpdatedIntegrationEvent")]
public record UrgencysUpdatedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;
