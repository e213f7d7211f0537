/*
 * Positional record that carries one plan's fields as an IntegrationEvent subtype, tagged with a
 * fixed event-name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.Plans;

/// <summary>
/// Record equality compares CustomFields by reference, not by its key-value contents.
/// </summary>
[EventName("LordezoModule.PlansCreatedIntegrationEvent")]
public record PlansCreatedIntegrationEvent(
    Guid Id,
    string Name,
    string Description,
    double Price,
    Guid PackageId,
    int DurationType,
    int DurationValue,
    int PriceType,
    string PlatformName,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;
