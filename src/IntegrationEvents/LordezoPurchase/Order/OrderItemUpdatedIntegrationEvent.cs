/*
 * Defines the message for an updated purchase order line, carrying quantity and price with unit
 * ids, discount and VAT figures, a delivery date and custom fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Order;

/// <summary>
/// Money values use decimal, while quantity, discount and VAT use double. Nullable members may be
/// absent, and record equality compares customFields by reference.
/// </summary>
[EventName("LordezoPurchase.OrderItemUpdatedIntegrationEvent")]
public record OrderItemUpdatedIntegrationEvent(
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
    Dictionary<string, string> customFields
) : IntegrationEvent;
