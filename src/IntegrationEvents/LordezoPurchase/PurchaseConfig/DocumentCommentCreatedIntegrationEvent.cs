/*
 * Defines an immutable event record announcing a comment created on a document, carrying document
 * and record identifiers, comment text and notes.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.PurchaseConfig;

[EventName("LordezoPurchase.DocumentCommentCreatedIntegrationEvent")]
public record DocumentCommentCreatedIntegrationEvent(Guid Id, int documentId, string docCode, Guid recordId, string comment, string notes) : IntegrationEvent;
