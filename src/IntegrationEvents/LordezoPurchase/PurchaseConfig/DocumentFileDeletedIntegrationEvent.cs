/*
 * Carries the same fields as the file-created record, but as a separate type with its own event
 * name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PurchaseConfig;

/// <summary>
/// Resolves to "LordezoPurchase.DocumentFileDeletedIntegrationEvent"; fileSizeKB may be null.
/// </summary>
[EventName($"LordezoPurchase.{nameof(DocumentFileDeletedIntegrationEvent)}")]
public record DocumentFileDeletedIntegrationEvent(
    Guid Id,
    int documentId,
    string docCode,
    string fileName,
    string fileUrl,
    string fileType,
    long? fileSizeKB,
    Guid recordId,
    string notes) : IntegrationEvent;
