/*
 * Carries a deleted Assests entry's id, name and description as values that are fixed once the
 * event is constructed.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Assests;

[EventName("HelpDesk.AssestsDeletedIntegrationEvent")]
public record AssestsDeletedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;
