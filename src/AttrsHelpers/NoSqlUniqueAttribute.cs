/*
 * Marks a property with a list of other property names, copied into a new list from the
 * constructor arguments.
 */
namespace BuildingBlocks.ServiceContracts.AttrsHelpers;

[AttributeUsage(AttributeTargets.Property)]
public class NoSqlUniqueAttribute : Attribute
{
    public NoSqlUniqueAttribute(params string[] properties) => WithOtherPropsNames = [.. properties];

    public List<string> WithOtherPropsNames { get; init; }
}
