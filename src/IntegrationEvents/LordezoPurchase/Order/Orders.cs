/*
 * Defines integration event records for purchase orders: a batch of per-line results for planned
 * purchase orders, a portal-facing purchase-order-created event, and an order item event, each
 * tagged with an event name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.DiscretePOs;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Order;


[EventName("LordezoPurchase.PlannedPurchaseOrderCreatedIntegrationEvent")]
public record PlannedPurchaseOrderCreatedIntegrationEvent(
    List<PlannedPurchaseOrderCreatedIntegration> Orders
) : IntegrationEvent;

public record PlannedPurchaseOrderCreatedIntegration
{
             
    public Guid AdviceOrderId { get; set; }
    public Guid  SalesOrderLineId { get; set; }
    /// <summary>
    /// Defaults to true, so an entry built without setting it reads as a success; ExceptionMsg
    /// stays null unless assigned.
    /// </summary>
    public bool IsSuccess { get; set; } = true;
    public string? ExceptionMsg { get; set; }
}





/// <summary>
/// Inherits every member from the discrete PO created event and adds none.
/// </summary>
[EventName("LordezoPurchase.PurchaseOrderCreatedIntegrationEventForPortal")]
[AiAgentIntegrationEvent("LordezoPurchase.PurchaseOrderCreatedIntegrationEventForPortal")]
public record PurchaseOrderCreatedIntegrationEventForPortal : CreatedDiscretePOIntegrationEvent;





/// <summary>
/// Discount, VAT, delivery date and custom fields are nullable, so senders may omit them.
/// </summary>
[EventName("LordezoPurchase.OrderItemCreatedIntegrationEvent")]
public record OrderItemCreatedIntegrationEvent(
    Guid Id, Guid orderId, string itemId,string itemDesc   , double quantity, string quantityUnitId, decimal price,   string priceUnitId   ,
        decimal amount,
        string warehouseId,
         
        bool? isPercentageDiscount , double? discountValue , double? discountTotal,
        string? vatCodeId  ,  double? vatAmount

    , DateTime? expectedDeliveryDate, double? vatValue  , Dictionary<string,string>? customFields  ) : IntegrationEvent;
