using BuildingBlocks.Core.Event;
using BuildingBlocks.ServiceContracts.NotificationAbstractions;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Notifications;

public record RequestForNotificationCreatedDomainEvent(
    string GroupId,
    string Title,
    string Details,
    Dictionary<string, string>? CustomFields) : IDomainEvent
{
    /// <summary>
    /// اکشن ها
    /// Starts empty, so never null unless assigned.
    /// </summary>
    public List<NotificationActionDto> Actions { get; set; } = [];
    /// <summary>
    /// دسته بندی کاربر
    /// این ای دی از سمت سرویس ان اس واچر پر میشه
    /// با پست به اوتبوکس
    /// نبایدپر بشه
    /// Defaults to a fixed category id, not null; set null explicitly for no category.
    /// </summary>
    public Guid? CategoryId { get; set; } = Guid.Parse("2f1e8303-6784-4c8e-a6d6-dc3aa3900d6f");
    // Defaults to Normal when the sender does not set it.
    public NotificationPriority Priority { get; set; } = NotificationPriority.Normal;
    public string? NotificationArea { get; set; }
    /// <summary>
    /// Starts empty, like Actions, so entries can be added without a null check.
    /// </summary>
    public Dictionary<string, bool> IsSeen { get; set; } = [];
};
