/*
 * Defines the message sent for an order operation. The header holds enum classifiers, record
 * identifiers, correlation ids, a total with its currency, and order date and series. A list of
 * per-item records describes each order line. Both records are mutable, and a copy constructor
 * builds a new event from an existing one.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations;

/// <summary>
/// The event name joins a literal prefix to the record's own name through nameof, so renaming the
/// record changes this string.
/// </summary>
[EventName("Garbedex." + nameof(OrderOperationIntegrationEvent))]
public record OrderOperationIntegrationEvent : IntegrationEvent
{
    public EnumOrderModule orderModule { get; set; }

    public EnumOrderSourceModel orderModel { get; set; }

    public EnumOrderMovementType movementType { get; set; }

    public EnumOperationType operationType { get; set; }

    public EnumOperationState operationRecordState { get; set; }

    public string? operationRecordId { get; set; }
    public string? operationRecordNo { get; set; }
    public string? CorrelationalId { get; set; }

    public decimal? TotalAmount { get; set; }
    public string? CurrencyId { get; set; }

    public DateTime? OrderDate { get; set; }
    public string? OrderSeries { get; set; }

    public string? OrderSeriesId { get; set; }

    public List<Guid> SubCorrelationalIds { get; set; }

    public Dictionary<string, string>? extraFields { get; set; }

    public List<OrderOperationItemIntegrationDto> items { get; set; }

    /// <summary>
    /// Leaves every property at its default, so the lists and dictionaries are null until a caller
    /// assigns them.
    /// </summary>
    public OrderOperationIntegrationEvent()
    {
    }

    /// <summary>
    /// Passes the source to the base record's constructor and then assigns each property. items,
    /// SubCorrelationalIds and extraFields copy references only, so the new event shares those
    /// collections with the source.
    /// </summary>
    public OrderOperationIntegrationEvent(
        OrderOperationIntegrationEvent eventInstance)
        : base(eventInstance)
    {
        orderModule = eventInstance.orderModule;

        orderModel = eventInstance.orderModel;

        movementType = eventInstance.movementType;

        operationType = eventInstance.operationType;

        operationRecordState = eventInstance.operationRecordState;

        operationRecordId = eventInstance.operationRecordId;
        operationRecordNo = eventInstance.operationRecordNo;

        extraFields = eventInstance.extraFields;

        items = eventInstance.items;

        CorrelationalId = eventInstance.CorrelationalId;

        SubCorrelationalIds = eventInstance.SubCorrelationalIds;

        TotalAmount = eventInstance.TotalAmount;
        CurrencyId = eventInstance.CurrencyId;
        OrderDate = eventInstance.OrderDate;
        OrderSeries = eventInstance.OrderSeries;
        OrderSeriesId = eventInstance.OrderSeriesId;
    }
}

public record OrderOperationItemIntegrationDto
{
    public Guid ItemId { get; set; }
    public string? ItemCode { get; set; }
    public Guid? OrderItemId { get; set; }
    public decimal? Qty { get; set; }
    public Guid? UnitId { get; set; }
    public decimal? Price { get; set; }
    public decimal? UnitFactor { get; set; }

    public string? CorrelationalId { get; set; }

    public string Status { get; set; }

    /// <summary>
    /// Unlike the event-level extraFields, values here are typed as object rather than string.
    /// </summary>
    public Dictionary<string, object>? extraFields { get; set; }
}
