/*
 * Immutable positional record that carries one created country's data as an integration event;
 * every field is a string, including Id, while the currency events use Guid Ids.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Countries;

[EventName("LordezoSharedData.CountriesCreatedIntegrationEvent")]
public record CountriesCreatedIntegrationEvent
    (string Id, string CountryName, string CountryCode, string Flag, string CountryNameLocal, string Iso3,
        string CurrencyCode, string LanguageCode, string Nationality, string DailPatterns) : IntegrationEvent;
