using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Orders.PurchaseOrderBasedOnAbstractions;

/// <summary>
/// جفتشدن خدمت خرید با خدمتی تازه برای رخداد ایجاد سفارش خرید با موفقیت جدید
/// در حالت وضعیت تأیید شده - سفارش تأیید شده است
/// </summary>
/// <param name="Order">سفارش خرید انجام شده</param>
[AiAgentIntegrationEvent("Garbedex.Purchase.OrderStateApprovedIntegrationEvent")]
[EventName("Garbedex.Purchase.OrderStateApprovedIntegrationEvent")]
public record OrderStateApprovedIntegrationEvent
    (AbstractionPurchaseOrder Order, List<AbstractionPurchaseOrderItem> Items) : IntegrationEvent;
