/*
 * Positional record announcing a created business-trip addition, including a string-to-string map
 * of custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.BusinessTripAdditional;

/// <summary>
/// Record equality compares CustomFields by reference, not by its entries.
/// </summary>
[EventName("LordezoHR.BusinessTripAdditionalCreatedIntegrationEvent")]
public record BusinessTripAdditionalCreatedIntegrationEvent(
    Guid Id,
    string Description,
    string Regon,
    string CountryId,
    double Percent,
    string Function,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
