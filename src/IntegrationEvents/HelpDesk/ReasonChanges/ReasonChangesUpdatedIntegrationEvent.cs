/*
 * Record event carrying a reason change's Id, Name and Description as positional, value-compared
 * properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.ReasonChanges;

/// <summary>
/// Tag is "HelpDesk." plus the type name, so renaming the record changes the event name.
/// </summary>
[EventName("HelpDesk." + nameof(ReasonChangesUpdatedIntegrationEvent))]
public record ReasonChangesUpdatedIntegrationEvent(string Id, string Name, string Description)
  : IntegrationEvent;
