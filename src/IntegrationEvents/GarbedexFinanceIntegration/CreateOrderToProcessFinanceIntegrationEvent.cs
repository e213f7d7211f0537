using BuildingBlocks.EventBus;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.GarbedexFinanceIntegration;

[EventName("Garbedex.CreateOrderToProcessFinanceIntegrationEvent")]
public record CreateOrderToProcessFinanceIntegrationEvent : OrderToProcessIntegrationEventBase
{
    /// <summary>
    /// سمت محور فرایند در سند مالی (مثلاً فروش، تعدیل و ...)
    /// </summary>
    public EnumFinanceIntegrationOrigins FinanceOrigin { get; set; }
    /// <summary>
    /// کد حسابی که مبلغ کسری یا زیادی بابت تعدیل به آن حساب درج می گردد. در صورتی که مقدار آن خالی باشد در مواردی که قرار است سند تعدیل صادر شود، خطا ایجاد می گردد.
    /// </summary>
    public string AdjustmentReasonAccount { get; set; }
    /// <summary>
    /// دپارتمان که سند مربوط به آن صادر می گردد.
    /// </summary>
    public string DepartmentId { get; set; }
    public List<OrderToProcessFinanceItemIntegrationDto> Items { get; set; }

    /// <summary>
    /// Declaring this replaces the record's generated copy constructor, so with expressions use it.
    /// Any new property must be copied here, or copies lose its value.
    /// </summary>
    public CreateOrderToProcessFinanceIntegrationEvent(CreateOrderToProcessFinanceIntegrationEvent instance)
        : base(instance)
    {
        FinanceOrigin = instance.FinanceOrigin;
        AdjustmentReasonAccount = instance.AdjustmentReasonAccount;
        DepartmentId = instance.DepartmentId;
        // Only the list reference is copied, so the copy and the source share one Items list.
        Items = instance.Items;
    }

    /// <summary>
    /// Needed because the copy constructor removes the implicit parameterless one. Items stays null
    /// until it is set.
    /// </summary>
    public CreateOrderToProcessFinanceIntegrationEvent()
    {
    }
}

/// <summary>
/// WarehouseCode and TargetWarehouseId hide the base members with new. Code that holds this object
/// as OrderToProcessItemIntegrationDto reads the base values, which are stored separately.
/// </summary>
public record OrderToProcessFinanceItemIntegrationDto : OrderToProcessItemIntegrationDto
{
    /// <summary>
    /// میانگین هزینه خرید مربوط به این قلم وقتی فاکتور خرید با آن تسویه شده باشد.
    /// </summary>
    public decimal? CostAmount { get; set; }
    /// <summary>
    /// اطلاعاتی دیگر شامل مبلغ تخفیف و مالیات این ردیف
    /// </summary>
    public decimal? VarianceAmount { get; set; }
    /// <summary>
    /// مبالغ و اطلاعاتی دیگر از ردیف های فاکتور خرید
    /// </summary>
    public Dictionary<string, decimal> AmountDetails { get; set; }
    /// <summary>
    /// نوع یک قلم که برای یک سند مالی روی آن تعریف می گردد
    /// </summary>
    public EnumFinanceItemTypes? ItemType { get; set; } = EnumFinanceItemTypes.Product;
    /// <summary>
    /// محل درج سند مالی برای این قلم در صورتی که با سایر اقلام تفاوت داشته باشد
    /// </summary>
    public string DepartmentId { get; set; }
    /// <summary>
    /// کد اشاره به یک قلم انبار که در فاکتور یا حواله درج شده است
    /// </summary>
    public string ItemCode { get; set; }
    /// <summary>
    /// کد مربوط به انبار مبدا
    /// </summary>
    public new string WarehouseCode { get; set; }
    /// <summary>
    /// شماره شناسایی مربوط به انبار مقصد، برای ویرایش ایجاد نشده است.
    /// </summary>
    public new Guid? TargetWarehouseId { get; set; }
    /// <summary>
    /// کد مربوط به انبار مقصد
    /// </summary>
    public string TargetWarehouseCode { get; set; }
}
