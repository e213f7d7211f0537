using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Orders.PurchaseOrderBasedOnAbstractions;

/// <summary>
/// جفتشدن خدمت خرید با خدمتی تازه برای رخداد ایجاد سفارش خرید با موفقیت جدید
/// </summary>
/// <param name="Order">سفارش خرید انجام شده</param>
[AiAgentIntegrationEvent("Garbedex.Purchase.OrderStateChangedIntegrationEvent")]
[EventName("Garbedex.Purchase.OrderStateChangedIntegrationEvent")]
public record OrderStateChangedIntegrationEvent
    (AbstractionPurchaseOrder Order, List<AbstractionPurchaseOrderItem> Items) : IntegrationEvent;
