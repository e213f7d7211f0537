using BuildingBlocks.Core.Event;
using BuildingBlocks.ServiceContracts.NotificationAbstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Notifications;

public record RequestForNotificationCreatedDomainEvent(
    string GroupId,
    string Title,
    string Details,
    Dictionary<string, string> CustomFields
    ) : IDomainEvent
{
    /// <summary>
    /// اکشن ها
    /// </summary>
    public List<NotificationActionDto> Actions { get; set; } = new();

    /// <summary>
    /// دسته بندی کاربر
    /// این ای دی از سمت سرویس ان اس واچر پر میشه
    /// با پست به اوتبوکس
    /// نبایدپر بشه
    /// </summary>
    public Guid? CategoryId
    {
        // Starts as a fixed id rather than null, so a sender that never sets it sends that id.
        set;
        get;
    } = Guid.Parse("2f1e8303-6784-4c8e-a6d6-dc3aa3900d6f");

    public NotificationPriority Priority
    {
        // Defaults to Normal when the sender does not set it.
        set;
        get;
    }
    = NotificationPriority.Normal;

    public string? NotificationArea { get; set; }

    /// <summary>
    /// Starts empty, like Actions, so entries can be added without a null check.
    /// </summary>
    public Dictionary<string, bool> IsSeen { get; set; } = new();
}
