/*
 * Record event carrying a priority's Id, Name, Description and Color as positional, value-compared
 * properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Prioritys;

/// <summary>
/// nameof keeps the "HelpDesk." tag matched to the record's name.
/// </summary>
[EventName("HelpDesk." + nameof(PrioritysCreatedIntegrationEvent))]
public record PrioritysCreatedIntegrationEvent(string Id, string Name, string Description, string Color)
  : IntegrationEvent;
