using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Orders.PurchaseOrderBasedOnAbstractions;

/// <summary>
/// جفتشدن خدمت خرید با خدمتی تازه برای رخداد ایجاد سفارش خرید با موفقیت
/// در حالت وضعیت لغو شده
/// سفارش لغو شد
/// </summary>
/// <param name="Order">سفارش خرید انجام شده</param>
[AiAgentIntegrationEvent("Garbedex.Purchase.OrderStateCancelledIntegrationEvent")]
[EventName("Garbedex.Purchase.OrderStateCancelledIntegrationEvent")]
public record OrderStateCancelledIntegrationEvent
    (AbstractionPurchaseOrder Order, List<AbstractionPurchaseOrderItem> Items) : IntegrationEvent;
