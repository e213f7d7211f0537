/*
 * Contract for a sales order line that adds returned and invoiced quantities, description, notes
 * and two integer references to an amount-bearing order line with a tenant id.
 */
using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

public interface IAbstractionISalesOrderItem : IAbstractionOrderLineWithAmount, IHasTenantId
{
    /// <summary>
    /// Both quantities are nullable while the references are plain ints, so consumers must handle
    /// null here.
    /// </summary>
    double? ReturnedQty { get; set; }
    double? InvoicedQty { get; set; }
    string Description { get; set; }
    string Notes { get; set; }
    int Reference1 { get; set; }
    int Reference2 { get; set; }
}
