/*
 * Carries an urgency's string identifier, name and description in an immutable integration event
 * record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Urgencys;

[EventName("HelpDesk.UrgencysCreatedIntegrationEvent")]
public record UrgencysCreatedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;
