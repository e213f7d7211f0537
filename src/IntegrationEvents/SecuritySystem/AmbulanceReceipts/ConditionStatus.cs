using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AmbulanceReceipts;

/// <summary>
/// The event-name attribute sits on this enum itself.
/// </summary>
[EventName("SecuritySystem.AmbulanceReceiptCreatedIntegrationEvent")]
public enum ConditionStatus
{
    GOOD,
    DAMAGED
}
