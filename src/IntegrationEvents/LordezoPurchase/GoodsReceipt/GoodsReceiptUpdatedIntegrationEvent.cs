/*
 * An immutable event record carrying a goods receipt's numbering, purchase order link, date,
 * status, custom fields and back-order and return-order links.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.GoodsReceipt;

/// <summary>
/// Every parameter from isConfirmed onward has a default, so callers may omit them, but each of
/// these parameters is nullable, so a caller can still pass null explicitly.
/// </summary>
[EventName("LordezoPurchase.GoodsReceiptUpdatedIntegrationEvent")]
public record GoodsReceiptUpdatedIntegrationEvent(
	Guid Id,
	string? seriesId,
	string? series,
	string? grnNo,
	string grnNoFull,
	Guid purchaseOrderId,
	string purchaseOrderNo,
	DateTime grnDate,
	string? notes,
	string? reference,
	string statusId,
	Dictionary<string, string?>? customFields,
	bool? isConfirmed = false,
	bool? isEnabled = true,
	bool? hasBackOrder = false,
	Guid? backOrderOf = null,
	bool? isInWarehouse = true,
	bool? isReturnOrder = false,
	Guid? returnOrderOf = null) : IntegrationEvent;
