/*
 * Record event with the same four priority fields as the created and updated priority events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Prioritys;

/// <summary>
/// Tag is "HelpDesk." plus the type name, which changes if the record is renamed.
/// </summary>
[EventName("HelpDesk." + nameof(PrioritysDeletedIntegrationEvent))]
public record PrioritysDeletedIntegrationEvent(string Id, string Name, string Description, string Color)
  : IntegrationEvent;
