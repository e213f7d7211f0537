/*
 * Carries the supplier, item, quantity, amount, currency and tax details of one GRN line for
 * finance as a flat record. String lengths are capped by data-annotation attributes, which only
 * take effect where a validator reads them.
 */
using System.ComponentModel.DataAnnotations;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

public record GRNApprovedForFinanceDTO
{
    public string GrnId { get; set; }

    [MaxLength(255)] public string GrnFullNo { get; set; }

    public DateTime? GrnDate { get; set; }
    [MaxLength(128)] public string SupplierId { get; set; }

    [MaxLength(128)] public string SupplierCode { get; set; }

    [MaxLength(128)] public string ItemId { get; set; }

    [MaxLength(255)] public string ItemCode { get; set; }

    public int? POLineNo { get; set; }

    /// <summary>
    /// GRNLineNo is a nullable long while POLineNo is a nullable int, so either can be absent.
    /// </summary>
    public long? GRNLineNo { get; set; }

    public decimal Qty { get; set; }

    public decimal Amount { get; set; }

    [MaxLength(128)] public string CurrencyId { get; set; }

    [MaxLength(128)] public string CurrencyCode { get; set; }

    public decimal? ExchangeRate { get; set; }

    public bool IsReturnPO { get; set; }

    public decimal? VatAmount { get; set; }

    public decimal? DiscountAmount { get; set; }

    public string SupplierDeliveryNo { get; set; }
}
