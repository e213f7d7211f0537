/*
 * A record carrying one consumable request's identifiers, order details, status flags, notes and
 * custom fields, derived from IntegrationEvent and tagged with a namespaced EventName string.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Each status flag is a nullable bool, so it can hold null as well as true or false.
/// </summary>
[EventName("LordezoWarehouse.ConsumableRequestStateChangedIntegrationEvent")]
public record ConsumableRequestStateChangedIntegrationEvent(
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
    Dictionary<string, string> CustomFields) : IntegrationEvent;
