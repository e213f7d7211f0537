/*
 * Marks a class with an optional message name, which stays null when no argument is given.
 */
namespace BuildingBlocks.ServiceContracts.AttrsHelpers;

[AttributeUsage(AttributeTargets.Class)]
public class ProtoModelAttribute : Attribute
{
    public ProtoModelAttribute(string? protoMessageName = default)
    {
        ProtoMessageName = protoMessageName;
    }

    public string? ProtoMessageName { get; }
}
