/*
 * Request event for creating a printed-document record tied to a module, entity and optional
 * record identifiers; it can be built with an object initializer through the init setters or with
 * the full constructor.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.PrintedDocuments;

[RequestIntegrationEvent("LordezoSharedData.RequestForCreatePrintedDocumentIntegrationEvent")]
[EventName("LordezoSharedData.RequestForCreatePrintedDocumentIntegrationEvent")]
public record RequestForCreatePrintedDocumentIntegrationEvent : IntegrationEvent
{
    public Guid Id { get; init; }
    /// <summary>
    /// Module and Entity default to empty strings, so they are non-null even when the parameterless
    /// constructor is used.
    /// </summary>
    public string Module { get; init; } = string.Empty;
    public string Entity { get; init; } = string.Empty;
    public string? RecordId { get; init; }
    public string? RecordNo { get; init; }
    public string? FullNo { get; init; }
    public DateTime? LastPrintAt { get; init; }
    public int? PrintCount { get; init; }
    public Dictionary<string, string>? CustomFields { get; init; }

    public RequestForCreatePrintedDocumentIntegrationEvent() { }
    /// <summary>
    /// Parameters after entity default to null, leaving those properties null when omitted.
    /// </summary>
    public RequestForCreatePrintedDocumentIntegrationEvent(Guid id, string module, string entity,string? recordId=null, string? recordNo = null, string? fullNo = null, DateTime? lastPrintAt = null, int? printCount = null, Dictionary<string, string>? customFields = null)
    {
        Id = id;
        Module = module;
        Entity = entity;
        RecordId = recordId;
        RecordNo = recordNo;
        FullNo = fullNo;
        LastPrintAt = lastPrintAt;
        PrintCount = printCount;
        CustomFields = customFields;
    }
    
}
