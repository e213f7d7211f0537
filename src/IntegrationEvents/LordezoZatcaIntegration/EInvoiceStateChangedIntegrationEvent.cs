/*
 * Integration event that reports an e-invoice outcome as a success flag, three message lists split
 * by severity, and an optional result record. The result record holds the file location, ICV
 * counter, hash, QR code, validation JSON, reporting status, environment, module and entity names,
 * with the two enum types coming from the imported receivable namespace.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoAccountReceivable;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoZatcaIntegration;

[EventName("LordezoZatcaIntegration.EInvoiceStateChangedIntegrationEvent")]
public record EInvoiceStateChangedIntegrationEvent : IntegrationEvent
{
    public bool Success { get; set; }
    /// <summary>
    /// The message lists start empty, so consumers can iterate them without null checks unless a
    /// sender assigns null.
    /// </summary>
    public List<string> InfoMessages { get; set; } = new List<string>();
    public List<string> WarningMessages { get; set; } = new List<string>();
    public List<string> ErrorMessages { get; set; } = new List<string>();
    public EInvoiceResultDto? ReportedEInvoice { get; set; }
}

public record EInvoiceResultDto
{
    public virtual Guid Id { get; set; }
    public string? FolderPath { get; set; }
    public string? FileName { get; set; }
    public string? EGSSerialNumber { get; set; }
    public int Icv { get; set; }
    public string? ReferenceId { get; set; }
    public string? Type { get; set; }
    public string? InvoiceSubType { get; set; }
    public string? Hash { get; set; }
    public string? QRCode { get; set; }
    /// <summary>
    /// Defaults to an empty JSON object, so readers of this field get parseable JSON when no
    /// validation result was set.
    /// </summary>
    public virtual string? ValidationResultJson { get; set; } = "{}";
    public virtual EnumReportingStatus ReportingStatus { get; set; }
    public virtual ZatcaEnvironmentTypeEnum ZatcaEnvironmentType { get; set; }
    public virtual DateTime? ReportedAtUtc { get; set; }
    public virtual DateTime? CreatedAtUtc { get; set; }
    public string? ModuleName { get; set; }
    public string? EntityName { get; set; }
    public string? EgsUnitName { get; set; }
}
