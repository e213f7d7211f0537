/*
 * Positional record announcing a deleted business-trip addition, carrying the same fields as the
 * created and updated events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.BusinessTripAdditional;

/// <summary>
/// Value equality treats CustomFields by reference.
/// </summary>
[EventName("LordezoHR.BusinessTripAdditionalDeletedIntegrationEvent")]
public record BusinessTripAdditionalDeletedIntegrationEvent(
    Guid Id,
    string Description,
    string Regon,
    string CountryId,
    double Percent,
    string Function,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
