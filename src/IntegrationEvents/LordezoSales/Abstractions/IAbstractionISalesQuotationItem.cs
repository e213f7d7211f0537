/*
 * Contract for a sales quotation line that adds a delivered quantity, an optional planned delivery
 * date and notes to an amount-bearing order line with a tenant id.
 */
using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

public interface IAbstractionISalesQuotationItem : IAbstractionOrderLineWithAmount, IHasTenantId
{
    /// <summary>
    /// Non-nullable, unlike the sales order line's returned and invoiced quantities.
    /// </summary>
    double DeliveredQty { get; set; }
    DateTime? PlannedDeliveryDate { get; set; }
    string Notes { get; set; }
}
