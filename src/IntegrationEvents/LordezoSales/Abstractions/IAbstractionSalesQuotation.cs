/*
 * Contract for a sales quotation header that extends an amount-bearing order header and a tenant
 * id with customer id, number and purchase-order reference, a transaction type and a proforma
 * flag.
 */
using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

public interface IAbstractionSalesQuotation : IAbstractionOrderWithAmountHeader, IHasTenantId
{
    Guid CustomerId { get; set; }
    string CustomerNo { get; set; }
    string CustomerPO { get; set; }
    /// <summary>
    /// Unlike the sales order header, this header has no payment, invoice or delivery members.
    /// </summary>
    SalesTransactionType TransactionType { get; set; }
    bool? ProformaCreated { get; set; }
}
