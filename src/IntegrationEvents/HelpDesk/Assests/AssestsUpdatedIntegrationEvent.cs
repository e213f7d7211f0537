/*
 * Carries an updated Assests entry's three values, and equality compares them field by field only
 * against events of this same type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Assests;

[EventName("HelpDesk.AssestsUpdatedIntegrationEvent")]
public record AssestsUpdatedIntegrationEvent(string Id, string Name, string Description) : IntegrationEvent;
