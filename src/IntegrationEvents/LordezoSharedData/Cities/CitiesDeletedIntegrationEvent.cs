/*
 * Carries a deleted city's id, name and country id as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Cities;

/// <summary>
/// The fields match the created and updated city events in order and type.
/// </summary>
[EventName("LordezoSharedData.CitiesDeletedIntegrationEvent")]
public record CitiesDeletedIntegrationEvent(
    string Id,
    string CityName,
    string CountryId
) : IntegrationEvent;
