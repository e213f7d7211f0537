/*
 * Record event carrying a priority's Id, Name, Description and Color; only the type and tag
 * differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Prioritys;

/// <summary>
/// nameof ties the tag to the type name.
/// </summary>
[EventName("HelpDesk." + nameof(PrioritysUpdatedIntegrationEvent))]
public record PrioritysUpdatedIntegrationEvent(string Id, string Name, string Description, string Color)
  : IntegrationEvent;
