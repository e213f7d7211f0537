/*
 * Carries a consumable request's header fields, status flags, notes and custom fields as a
 * positional record event published under a fixed name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Flags are nullable bools, so null stays distinct from false.
/// </summary>
[EventName("LordezoWarehouse.ConsumableRequestUpdatedIntegrationEvent")]
public record ConsumableRequestUpdatedIntegrationEvent(Guid Id, long OrderNo, DateTime OrderTime, string DepartmentId,
    string Reference, string CurrencyId, string Justification, string PaymentTermsId, string DeliveryTermsId,
    string StateId, bool? IsConfirmed, bool? IsApproved, bool? IsRejected, bool? IsDiscarded, bool? SentToApprove,
    bool? FullIssued, bool? IsEnabled, string Notes, Dictionary<string, string> CustomFields) : IntegrationEvent;
