/*
 * Tags a class or property, possibly several times, with a service name and model name plus
 * optional property and key names, all read-only and set by the primary constructor.
 */
namespace BuildingBlocks.ServiceContracts.AttrsHelpers;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
public class ExternalDataSourceAttribute(
    string serviceName,
    string modelName,
    string? propertyName = null,
    string? keyProperty = null)
    : Attribute
{
    public string ServiceName { get; } = serviceName;
    public string ModelName { get; } = modelName;
    public string? PropertyName { get; } = propertyName;
    public string? KeyProperty { get; } = keyProperty;
}
