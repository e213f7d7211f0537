/*
 * Defines event-bus messages that ask a mail service to send an email. Both request records carry
 * the same config, template, subject, content, dynamic data, attachment and copy-recipient fields;
 * they differ only in how the main recipient is given: an explicit name and address, or a UserId.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MailService.SendMail;

/// <summary>
/// Pairs an address with a display name for each Cc or Bcc recipient in both requests.
/// </summary>
public record MailRecipientV1(string address, string name);

[RequestIntegrationEvent($"MailService.RequestForSendMailCreatedIntegrationEvent")]
[EventName("MailService.RequestForSendMailCreatedIntegrationEvent")]
public record RequestForSendMailCreatedIntegrationEvent(
    Guid? ConfigId,
    string ToName,
    string ToAddress,
    List<MailRecipientV1> CcRecipients,
    List<MailRecipientV1> BccRecipients,
    Guid? TempletId,
    string Subject,
    string Content,
    Dictionary<string, string>? dynamicData,
    List<string> Attachments
) : IntegrationEvent;
[RequestIntegrationEvent($"MailService.RequestForSendMailCreatedUsingUserIdIntegrationEvent")]
[EventName("MailService.RequestForSendMailCreatedUsingUserIdIntegrationEvent")]
public record RequestForSendMailCreatedUsingUserIdIntegrationEvent(
    Guid? ConfigId,
    string UserId,
    List<MailRecipientV1> CcRecipients,
    List<MailRecipientV1> BccRecipients,
    Guid? TempletId,
    string Subject,
    string Content,
    Dictionary<string, string>? dynamicData,
    List<string> Attachments
) : IntegrationEvent;
