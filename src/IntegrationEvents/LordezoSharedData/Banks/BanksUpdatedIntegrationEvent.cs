/*
 * Positional record that carries a bank's updated fields, all as strings, as an IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Banks;

/// <summary>
/// IsEnabled sits outside the constructor, so it stays null unless it is assigned after
/// construction.
/// </summary>
[EventName("LordezoSharedData.BanksUpdatedIntegrationEvent")]
public record BanksUpdatedIntegrationEvent(
    string Id,
    string Code,
    string Name,
    string LedgerCode,
    string CountryId,
    string CityId,
    string Address,
    string SwiftCode,
    string IBAN,
    string PhoneNumber,
    string Email,
    string Notes
) : IntegrationEvent { public bool? IsEnabled { get; set; } }
