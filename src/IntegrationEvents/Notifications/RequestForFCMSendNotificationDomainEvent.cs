using BuildingBlocks.Core.Event;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Notifications;

/// <summary>
/// Domain event for requesting FCM (Firebase Cloud Messaging) notifications to be sent to specific Keycloak groups.
/// This event is intended for delivering real-time mobile push notifications to users belonging to specific groups.
/// </summary>
/// <param name="GroupId">ID of the Keycloak group to send notifications to (can be null if settingKey is provided in CustomFields)</param>
/// <param name="Title">Notification title displayed in the notification</param>
/// <param name="Body">Notification body content</param>
/// <param name="FirebaseCredentialId">ID of the Firebase credential to use for sending notifications</param>
/// <param name="CustomFields">Additional custom fields to include in the notification data. 
/// Include "settingKey" to specify which group setting to use (e.g. "groupCommunicationManager")</param>
public record RequestForFCMSendNotificationDomainEvent(
    string? GroupId, 
    string Title, 
    string Body,
    string FirebaseCredentialId,
    Dictionary<string, string>? CustomFields) : IDomainEvent;
