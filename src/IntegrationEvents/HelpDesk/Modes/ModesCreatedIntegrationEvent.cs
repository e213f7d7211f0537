/*
 * Record event carrying a mode's Id, Name and Description as positional, value-compared
 * properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Modes;

/// <summary>
/// nameof makes the tag "HelpDesk.ModesCreatedIntegrationEvent", so renaming the record changes it.
/// </summary>
[EventName("HelpDesk." + nameof(ModesCreatedIntegrationEvent))]
public record ModesCreatedIntegrationEvent(string Id, string Name, string Description)
  : IntegrationEvent;
