/*
 * Describes a newly created consumable request as a positional record derived from
 * IntegrationEvent, carrying its header values, state flags and custom fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// The nullable flags can stay unset as opposed to false. Record equality compares CustomFields by
/// reference, not by its entries.
/// </summary>
[EventName("LordezoWarehouse.ConsumableRequestCreatedIntegrationEvent")]
public record ConsumableRequestCreatedIntegrationEvent(
    Guid Id,
    long OrderNo,
    DateTime OrderTime,
    string DepartmentId,
    string Reference,
    string CurrencyId,
    string Justification,
    string PaymentTermsId,
    string DeliveryTermsId,
    string StateId,
    bool? IsConfirmed,
    bool? IsApproved,
    bool? IsRejected,
    bool? IsDiscarded,
    bool? SentToApprove,
    bool? FullIssued,
    bool? IsEnabled,
    string Notes,
    Dictionary<string, string> CustomFields)
    : IntegrationEvent;
