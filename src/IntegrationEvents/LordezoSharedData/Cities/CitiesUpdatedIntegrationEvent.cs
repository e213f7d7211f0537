/*
 * Carries an updated city's id, name and country id as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Cities;

/// <summary>
/// Every field is sent, not only the changed ones.
/// </summary>
[EventName("LordezoSharedData.CitiesUpdatedIntegrationEvent")]
public record CitiesUpdatedIntegrationEvent(
    string Id,
    string CityName,
    string CountryId
) : IntegrationEvent;
