/*
 * One batch split of an order line: batch id, quantity and optional amount, sharing a
 * SourceOrderItemId field with the line record.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

public record OrderToProcessItemBatchIntegrationDto
{
    public string SourceOrderBatchId { get; set; } = default!;

    public string SourceOrderItemId { get; set; } = default!;

    public Guid BatchId { get; set; }

    public decimal Qty { get; set; }

    public decimal? Amount { get; set; }
}
