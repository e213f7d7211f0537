using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Orders.PurchaseOrderBasedOnAbstractions;

/// <summary>
/// جفتشدن خدمت خرید با خدمتی تازه برای رخداد ایجاد سفارش خرید با موفقیت
/// در حالت وضعیت رد شده
/// سفارش رد شد
/// </summary>
/// <param name="Order">سفارش خرید انجام شده</param>
[AiAgentIntegrationEvent("Garbedex.Purchase.OrderStateRejectedIntegrationEvent")]
[EventName("Garbedex.Purchase.OrderStateRejectedIntegrationEvent")]
public record OrderStateRejectedIntegrationEvent
    (AbstractionPurchaseOrder Order, List<AbstractionPurchaseOrderItem> Items) : IntegrationEvent;
