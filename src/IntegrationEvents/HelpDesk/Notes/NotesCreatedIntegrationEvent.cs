/*
 * Record event carrying a note's Id and Description as positional, value-compared properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Notes;

/// <summary>
/// The tag is built from the type name, so renaming the record changes it.
/// </summary>
[EventName("HelpDesk." + nameof(NotesCreatedIntegrationEvent))]
public record NotesCreatedIntegrationEvent(string Id, string Description)
  : IntegrationEvent;
