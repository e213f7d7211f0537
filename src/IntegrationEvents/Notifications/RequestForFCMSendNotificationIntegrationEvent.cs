/*
 * Carries a push message for a group: optional title, body, custom string fields, and the
 * identifier of the Firebase credential to send it with.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Notifications;

[EventName($"Notifications.{nameof(RequestForFCMSendNotificationIntegrationEvent)}")]
public record RequestForFCMSendNotificationIntegrationEvent(
string GroupId,
string? Title,
string Body,
string FirebaseCredentialId,
Dictionary<string, string> CustomFields) : IntegrationEvent;
