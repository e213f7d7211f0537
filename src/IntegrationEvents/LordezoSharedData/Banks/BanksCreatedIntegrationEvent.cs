using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Banks;

/// <summary>
/// Id is a string here, unlike the Guid on the BP events. IsEnabled is not a constructor parameter,
/// so it stays null unless set separately.
/// </summary>
[EventName($"LordezoSharedData.{nameof(BanksCreatedIntegrationEvent)}")]
public record BanksCreatedIntegrationEvent(string Id, string Code, string Name,
    string LedgerCode, string CountryId, string CityId, string? Address, string? SwiftCode, string? IBAN, string? PhoneNumber, string? Email, string? Notes)
    : IntegrationEvent
{
    /// <summary>
    /// Gets or sets the value indicating whether the item is enabled.
    /// </summary>
    public bool? IsEnabled { get; set; }
}
