/*
 * Integration event record with the same fields as the activity state deletion record, plus a
 * Color string, under a StarterKits-prefixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.StarterKits;

[EventName("StarterKits.ActivityTypeDeletedIntegrationEvent")]
public record ActivityTypeDeletedIntegrationEvent(
    int Id,
    string Code,
    string Description,
    string ArabicDescription,
    int? Sort,
    bool? Active,
    string Color
) : IntegrationEvent;
