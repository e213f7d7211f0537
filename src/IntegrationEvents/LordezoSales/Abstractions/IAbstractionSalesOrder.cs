/*
 * Contract for a sales order header that extends an amount-bearing order header and a tenant id
 * with partner and customer data, an optional quotation link, and flags and counters for
 * invoicing, payment, delivery and returns.
 */
using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

public interface IAbstractionSalesOrder : IAbstractionOrderWithAmountHeader, IHasTenantId
{
    string PartnerCode { get; set; }
    /// <summary>
    /// A nullable Guid, so an order can exist with no source quotation; the quotation number is a
    /// separate string.
    /// </summary>
    Guid? SalesQuotationId { get; set; }
    string SalesQuotationNo { get; set; }
    Guid CustomerId { get; set; }
    string CustomerNo { get; set; }
    string CustomerPO { get; set; }
    string CustomerNotes { get; set; }
    string OrderToProcessInventoryId { get; set; }
    bool? InvoiceCreated { get; set; }
    bool? HasPayment { get; set; }
    bool? FullPayed { get; set; }
    bool? ProformaCreated { get; set; }
    DateTime? CommittedDate { get; set; }
    /// <summary>
    /// The three state strings are get-only, so callers cannot assign them through this interface;
    /// implementations supply them.
    /// </summary>
    string InvoiceState { get; }
    string DeliveryState { get; }
    string PaymentState { get; }
    int Deliveries { get; set; }
    int Invoices { get; set; }
    bool? CanReturn { get; set; }
}
