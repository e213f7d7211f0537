/*
 * Marker attribute with no data, usable on any target since it declares no usage limit.
 */
namespace BuildingBlocks.ServiceContracts.AttrsHelpers;

public class ServiceEntityExtensionAttribute : Attribute
{
    public ServiceEntityExtensionAttribute() { }
}
