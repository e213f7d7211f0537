/*
 * Defines the message for an approved sales order: a positional record derived from
 * IntegrationEvent that carries the order header fields and a list of line items of the second
 * record type.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Order;

/// <summary>
/// The event name given to the bus attribute keeps the V2 suffix, like the type name.
/// </summary>
[EventName("LordezoSales.SalesOrderApprovedIntegrationEventV2")]
public record SalesOrderApprovedIntegrationEventV2(
    Guid Id,
    string SeriesId,
    string Series,
    string OrderNo,
    DateTime OrderDate,
    Guid CustomerId,
    string CustomerPO,
    string CurrencyId,
    string PaymentTermsId,
    string DeliveryTermsId,
    int TransactionType,
    string Reference,
    string InternalNotes,
    string CustomerNotes,
    string CorrelationalId,
    List<SalesOrderItemIntegrationRequestV2> Items
) : IntegrationEvent;

/// <summary>
/// Line items use settable properties rather than a positional constructor, so they are built with
/// object initializers; each item repeats its order's key in SalesOrderId.
/// </summary>
public record SalesOrderItemIntegrationRequestV2
{
    public Guid Id { get; set; }
    public Guid SalesOrderId { get; set; }
    public Guid ItemId { get; set; }
    public double OrderQty { get; set; }
    public Guid UnitId { get; set; }
    public double Price { get; set; }
    public Guid WarehouseId { get; set; }
    /// <summary>
    /// Location, planned delivery date, second unit and both conversion values are nullable and may
    /// be omitted; unset non-nullable fields above default to Guid.Empty or zero.
    /// </summary>
    public Guid? LocationId { get; set; }
    public DateTime? PlannedDeliveryDate { get; set; }
    public Guid? SecondUnitId { get; set; }
    public decimal? ConversionUnit { get; set; }
    public decimal? SecondConversionUnit { get; set; }
    public double UnitFactor { get; set; }
    public int Reference1 { get; set; }
    public int Reference2 { get; set; }
}
