/*
 * Declares an order state-change event that adds no members to its order-operation base. Its
 * EventName attribute gives it its own bus name, and a second constructor builds it from an
 * existing base event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations;

[EventName("Garbedex.CommonOrderChangeStateIntegrationEvent")]
public record CommonOrderChangeStateIntegrationEvent : OrderOperationIntegrationEvent
{
    public CommonOrderChangeStateIntegrationEvent()
    {
    }


    /// <summary>
    /// Passes the given base event to the base constructor, so the new event starts from that
    /// instance's data.
    /// </summary>
    public CommonOrderChangeStateIntegrationEvent(OrderOperationIntegrationEvent eventInstance) : base(eventInstance)
    {
    }
}
