/*
 * Reports an urgency's deletion, carrying its name and description along with its identifier.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Urgencys;

[EventName("HelpDesk.UrgencysDeletedIntegrationEvent")]
public record UrgencysDeletedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;
