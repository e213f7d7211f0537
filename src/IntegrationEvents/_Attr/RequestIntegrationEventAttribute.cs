/*
 * Attribute, allowed only on classes, that keeps a consumer id string readable through
 * EventConsumerId.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

[AttributeUsage(AttributeTargets.Class)]
public class RequestIntegrationEventAttribute(string eventConsumerId) : Attribute
{
    public string EventConsumerId { get; } = eventConsumerId;
}
