/*
 * Positional record with the same plan fields and order as the created and deleted events; only
 * the type and its event-name string differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.Plans;

[EventName("LordezoModule.PlansUpdatedIntegrationEvent")]
public record PlansUpdatedIntegrationEvent(Guid Id, string Name, string Description, double Price, Guid PackageId, int DurationType, int DurationValue, int PriceType, string PlatformName, Dictionary<string, string> CustomFields) : IntegrationEvent;
