/*
 * Collects notification area keys by reflection over the assembly that defines
 * NotificationSettings: types marked NotificationAreasAttribute, optionally matching a platform,
 * contribute the AreaKey of each field marked NotificationAreaAttribute.
 */
using System.Reflection;
using BuildingBlocks.ServiceContracts.AttrsHelpers;

namespace BuildingBlocks.ServiceContracts.NotificationAbstractions;

public static class NotificationSettingsExtensions
{
    /// <summary>
    /// "ALL" skips the platform filter; any other value must equal Platform exactly. GetFields()
    /// without flags returns only public fields.
    /// </summary>
    public static List<string> GetAllNotificationAreas(string platform = "ALL") =>
        typeof(NotificationSettings)
            .Assembly.GetTypes()
            .Where(f => f.GetCustomAttribute<NotificationAreasAttribute>() != null)
            .Where(f => platform == "ALL" || f.GetCustomAttribute<NotificationAreasAttribute>().Platform == platform)
            .SelectMany(f => f.GetFields())
            .Where(f => f.GetCustomAttribute<NotificationAreaAttribute>() != null)
            .Select(f => f.GetCustomAttribute<NotificationAreaAttribute>().AreaKey).ToList();
}
