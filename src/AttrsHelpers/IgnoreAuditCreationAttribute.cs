/*
 * Marker for a class, struct, property or field. It is not inherited and can appear once, and its
 * IsIgnore flag is true once constructed.
 */
namespace BuildingBlocks.ServiceContracts.AttrsHelpers;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
public class IgnoreAuditCreationAttribute : Attribute
{
    public IgnoreAuditCreationAttribute()
    {
        IsIgnore = true;
    }

    public bool IsIgnore { get; }
}
