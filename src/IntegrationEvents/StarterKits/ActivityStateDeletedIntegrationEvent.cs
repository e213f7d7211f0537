/*
 * Integration event record holding an activity state's integer Id, Code, English and Arabic
 * descriptions, and a nullable Sort and Active.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.StarterKits;

[EventName("StarterKits.ActivityStateDeletedIntegrationEvent")]
public record ActivityStateDeletedIntegrationEvent(
    int Id,
    string Code,
    string Description,
    string ArabicDescription,
    int? Sort,
    bool? Active
) : IntegrationEvent;
