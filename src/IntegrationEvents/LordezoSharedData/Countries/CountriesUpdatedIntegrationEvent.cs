/*
 * Carries an updated country's complete field set as strings in one integration event, so a
 * consumer receives every value, not only the changed ones.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Countries;

[EventName("LordezoSharedData.CountriesUpdatedIntegrationEvent")]
public record CountriesUpdatedIntegrationEvent(
    string Id,
    string CountryName,
    string CountryCode,
    string Flag,
    string CountryNameLocal,
    string Iso3,
    string CurrencyCode,
    string LanguageCode,
    string Nationality,
    string DailPatterns
) : IntegrationEvent;
