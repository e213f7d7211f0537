/*
 * Declares the message for a supplier's enabled flag, with its Id, code and names.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Supplier;
/// <summary>
/// Unlike the deleted event, isEnabled is a non-nullable bool and always has a value.
/// </summary>
[EventName("LordezoPurchase.SupplierEnabledIntegrationEvent")]
public record SupplierEnabledIntegrationEvent(
    Guid Id,
    string? supplierCode,
    string? supplierName,
    string? secondLangName,
    bool isEnabled) : IntegrationEvent;
