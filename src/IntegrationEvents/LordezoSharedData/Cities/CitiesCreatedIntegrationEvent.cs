/*
 * Carries a created city's id, name and country id as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Cities;

/// <summary>
/// The city refers to its country by id string only.
/// </summary>
[EventName("LordezoSharedData.CitiesCreatedIntegrationEvent")]
public record CitiesCreatedIntegrationEvent(
    string Id,
    string CityName,
    string CountryId
) : IntegrationEvent;
