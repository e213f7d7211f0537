/*
 * Carries a single DateTime for the check as an immutable integration event record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk;

[EventName("HelpDesk.MailRecieverCheckCreatedIntegrationEvent")]
public record MailRecieverCheckCreatedIntegrationEvent(DateTime CheckDateTime) : IntegrationEvent
{
}
