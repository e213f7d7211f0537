/*
 * Two attributes: one tags a field with an area key string, the other tags a class with a platform
 * string, which is "ALL" when none is given.
 */
namespace BuildingBlocks.ServiceContracts.AttrsHelpers;

[AttributeUsage(AttributeTargets.Field)]
public class NotificationAreaAttribute : Attribute
{
    public NotificationAreaAttribute(string areaKey)
    {
        AreaKey = areaKey;
    }

    public string AreaKey { get; init; }
}

[AttributeUsage(AttributeTargets.Class)]
public class NotificationAreasAttribute : Attribute
{
    public NotificationAreasAttribute(string platform = "ALL")
    {
        Platform = platform;
    }

    public string Platform { get; init; }
}
