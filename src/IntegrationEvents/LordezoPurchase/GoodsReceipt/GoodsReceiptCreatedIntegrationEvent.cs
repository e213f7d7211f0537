using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.GoodsReceipt
{

    /// <summary>
    /// Sanedoc Create Good Receipt
    ///</summary>
    [EventName("LordezoPurchase.GoodsReceiptCreatedIntegrationEvent")]
    public record GoodsReceiptCreatedIntegrationEvent(
    System.Guid Id
  , string? seriesId
  , string? series
  , string? grnNo
  , string? grnNoFull
  , System.Guid purchaseOrderId
  , string? purchaseOrderNo
  , System.DateTime grnDate
  , string? notes
  , string? reference
  , string? statusId
  , System.Collections.Generic.Dictionary<string, string>? customFields
  , bool? isConfirmed = false
  , bool? isEnabled = true
  , bool? hasBackOrder = false
  , System.Guid? backOrderOf = null
  , bool? isInWarehouse = true
  , bool? isReturnOrder = false
  , System.Guid? returnOrderOf = null
   ) : IntegrationEvent;
}
