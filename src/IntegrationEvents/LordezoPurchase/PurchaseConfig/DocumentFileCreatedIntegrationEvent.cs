/*
 * Positional record that carries a document file's identifiers, code, name, URL, type, nullable
 * size and notes as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PurchaseConfig;

/// <summary>
/// The event name is the fixed prefix plus the record's own name, so it follows any rename.
/// </summary>
[EventName($"LordezoPurchase.{nameof(DocumentFileCreatedIntegrationEvent)}")]
public record DocumentFileCreatedIntegrationEvent(
    Guid Id,
    int documentId,
    string docCode,
    string fileName,
    string fileUrl,
    string fileType,
    long? fileSizeKB,
    Guid recordId,
    string notes) : IntegrationEvent;
