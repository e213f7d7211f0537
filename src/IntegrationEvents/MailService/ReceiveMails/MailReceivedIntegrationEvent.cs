/*
 * Positional record, derived from IntegrationEvent, that carries a received mail's keyword, an
 * untyped property dictionary, and the names of its from, subject and body properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MailService.ReceiveMails;

[EventName("MasterTenant.MailReceivedIntegrationEvent")]
public record MailReceivedIntegrationEvent
    (Guid Id, string KeyWord, string FromPropertyName,
        string SubjectPropertyName, string BodyPropertyName, Dictionary<string, object> Properties)
    : IntegrationEvent;
