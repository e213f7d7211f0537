namespace BuildingBlocks.EventBus.Attr;

/// <summary>
/// The name (message topic) publishers and subscribers use to route the event.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class EventNameAttribute(string name = null, string messageTopic = null) : Attribute
{
    public string Name { get; } = name ?? messageTopic;
}
