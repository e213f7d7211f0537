/*
 * Record event carrying a note's Id and Description; only its type and tag set it apart.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Notes;

[EventName("HelpDesk." + nameof(NotesUpdatedIntegrationEvent))]
public record NotesUpdatedIntegrationEvent(string Id, string Description)
  : IntegrationEvent;
