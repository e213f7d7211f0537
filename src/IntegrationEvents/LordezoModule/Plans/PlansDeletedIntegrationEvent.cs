/*
 * Positional record that carries the same ten plan fields, in the same order, as the created
 * event, tagged with its own event-name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.Plans;

[EventName("LordezoModule.PlansDeletedIntegrationEvent")]
public record PlansDeletedIntegrationEvent(Guid Id, string Name, string Description, double Price, Guid PackageId, int DurationType, int DurationValue, int PriceType, string PlatformName, Dictionary<string, string> CustomFields) : IntegrationEvent;
