namespace BuildingBlocks.ServiceContracts.AttrsHelpers;

//Scope Property ( Indicates that Uniqueness is checked based on several other fields along with current field)
[AttributeUsage(AttributeTargets.Property)]
public class FieldSqlUniqueAttribute : Attribute
{
    // Gets or sets the list of column names. 
    // Values can only be assigned at creation time.
    public List<string> WithOtherPropsNames { get; init; }

    /// <summary>
    /// With no arguments the list is empty and only the current field is checked for uniqueness.
    /// </summary>
    public FieldSqlUniqueAttribute(params string[] properties)
    {
       WithOtherPropsNames = new(properties);
    }
}
