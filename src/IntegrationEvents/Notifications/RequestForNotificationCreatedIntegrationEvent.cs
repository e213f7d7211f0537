/*
 * Describes a notification request for a group, with title, details and custom fields set through
 * the constructor, plus settable actions, category, priority, area and per-key seen flags. Each
 * action has its own path, flags, method and fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.NotificationAbstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Notifications;

[RequestIntegrationEvent($"Notifications.{nameof(RequestForNotificationCreatedIntegrationEvent)}")]
[EventName($"Notifications.{nameof(RequestForNotificationCreatedIntegrationEvent)}")]
public record RequestForNotificationCreatedIntegrationEvent(
    string GroupId,
    string? Title,
    string Details,
    Dictionary<string, string> CustomFields) : IntegrationEvent
{
    /// <summary>
    /// Starts as an empty list, so it is non-null unless a sender assigns null.
    /// </summary>
    public List<NotificationActionDto> Actions { get; set; } = new();
    public Guid? CategoryId { get; set; }
    /// <summary>
    /// Priority defaults to Normal when a sender leaves it unset.
    /// </summary>
    public NotificationPriority Priority { get; set; } = NotificationPriority.Normal;
    public string? NotificationArea { get; set; }
    public Dictionary<string, bool> IsSeen { get; set; } = new();
}

public record NotificationActionDto(
    string Path,
    bool IsRedirect,
    bool IsCancellation)
{
    public NotificationActionMethod ActionMethod { get; set; }
    public Dictionary<string, string> CustomFields { get; set; } = new();
}
