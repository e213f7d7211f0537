/*
 * Carries a deleted country's full set of fields as one integration event: its names, codes, flag,
 * nationality and DailPatterns, all as strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Countries;

/// <summary>
/// The fields match the updated country event's in order and type.
/// </summary>
[EventName("LordezoSharedData.CountriesDeletedIntegrationEvent")]
public record CountriesDeletedIntegrationEvent(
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
