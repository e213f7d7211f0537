/*
 * Attribute, allowed only on classes, that stores a consumer id string exposed as EventConsumerId.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

[AttributeUsage(AttributeTargets.Class)]
public class AiAgentIntegrationEventAttribute(string eventConsumerId) : Attribute
{
    public string EventConsumerId { get; } = eventConsumerId;
}
