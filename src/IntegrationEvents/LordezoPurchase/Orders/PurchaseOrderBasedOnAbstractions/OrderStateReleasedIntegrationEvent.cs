using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Orders.PurchaseOrderBasedOnAbstractions;

/// <summary>
/// جفتشدن خدمت خرید با خدمتی تازه برای رخداد ایجاد سفارش خرید با موفقیت جدید
/// در حالت وضعیت آزاد شده - سفارش آزاد شده است
/// </summary>
/// <param name="Order">سفارش خرید انجام شده</param>
[AiAgentIntegrationEvent("Garbedex.Purchase.OrderStateReleasedIntegrationEvent")]
[EventName("Garbedex.Purchase.OrderStateReleasedIntegrationEvent")]
public record OrderStateReleasedIntegrationEvent
    (AbstractionPurchaseOrder Order, List<AbstractionPurchaseOrderItem> Items) : IntegrationEvent;
