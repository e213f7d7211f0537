/*
 * Carries an attachment-created message as a positional record whose four values are fixed at
 * construction and compared by value.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.FileManager;

[EventName("FileManager.AttachmentCreatedIntegrationEvent")]
public record AttachmentCreatedIntegrationEvent(Guid Id, DateTime Date, int TemperatureC, string Summary) : IntegrationEvent;
