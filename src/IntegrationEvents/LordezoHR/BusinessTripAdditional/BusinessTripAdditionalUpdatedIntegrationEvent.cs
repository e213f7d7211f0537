/*
 * Positional record announcing an updated business-trip addition, with a double Percent and
 * string-keyed custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.BusinessTripAdditional;

/// <summary>
/// This event name differs from its siblings' names only by the verb.
/// </summary>
[EventName("LordezoHR.BusinessTripAdditionalUpdatedIntegrationEvent")]
public record BusinessTripAdditionalUpdatedIntegrationEvent(
    Guid Id,
    string Description,
    string Regon,
    string CountryId,
    double Percent,
    string Function,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
