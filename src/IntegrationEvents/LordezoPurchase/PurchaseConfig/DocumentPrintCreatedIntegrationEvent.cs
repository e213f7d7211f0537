/*
 * Positional record that carries a document id, code, record id, a nullable print count and notes
 * as an integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PurchaseConfig;

/// <summary>
/// nameof ties the event name to the record's name, giving
/// "LordezoPurchase.DocumentPrintCreatedIntegrationEvent".
/// </summary>
[EventName($"LordezoPurchase.{nameof(DocumentPrintCreatedIntegrationEvent)}")]
public record DocumentPrintCreatedIntegrationEvent(
    Guid Id,
    int documentId,
    string docCode,
    Guid recordId,
    int? printsCount,
    string notes) : IntegrationEvent;
