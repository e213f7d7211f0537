/*
 * Defines an event-bus record announcing a created template mail receiver, carrying its Id, a
 * KeyWord and three property names for From, Subject and Body.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MailService.TemplateMailReceivers;

[EventName("MasterTenant.TemplateMailReceiverCreatedIntegrationEvent")]
public record TemplateMailReceiverCreatedIntegrationEvent(
    Guid Id,
    string KeyWord,
    string FromPropertyName,
    string SubjectPropertyName,
    string BodyPropertyName
) : IntegrationEvent;
