/*
 * Defines an event record carrying one order line's identifiers, quantity, price, discount, VAT,
 * warehouse and delivery data, plus custom string fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Order;

/// <summary>
/// As a record, equality compares every positional value, with the custom-fields dictionary
/// compared by reference, not by contents.
/// </summary>
[EventName("LordezoPurchase.OrderItemDeletedIntegrationEvent")]
public record OrderItemDeletedIntegrationEvent(
    Guid Id,
    Guid orderId,
    string itemId,
    string itemDesc,
    double quantity,
    string quantityUnitId,
    decimal price,
    string priceUnitId,
    decimal amount,
    string warehouseId,
    bool? isPercentageDiscount,
    double? discountValue,
    double? discountTotal,
    string vatCodeId,
    double? vatAmount,
    DateTime? expectedDeliveryDate,
    double? vatValue,
    Dictionary<string, string> customFields) : IntegrationEvent;
