/*
 * Record event with a note's Id and Description, the same shape as the created and updated note
 * events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Notes;

[EventName("HelpDesk." + nameof(NotesDeletedIntegrationEvent))]
public record NotesDeletedIntegrationEvent(string Id, string Description)
  : IntegrationEvent;
