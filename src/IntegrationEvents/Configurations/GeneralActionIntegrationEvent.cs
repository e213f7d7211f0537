/*
 * Carries a named action on one record of an order module across the event bus. It adds free-form
 * string fields and a list of order-operation items, all as plain settable properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations;

[EventName("Garbedex.GeneralActionIntegrationEvent")]

public record GeneralActionIntegrationEvent : IntegrationEvent
{
    public EnumOrderModule orderModule { get; set; }
    public string recordId { get; set; }
    public string actionName { get; set; }
    /// <summary>
    /// Not initialized, so this and items stay null unless the publisher assigns them.
    /// </summary>
    public Dictionary<string,string> extraFields { get; set; }
    public List<OrderOperationItemIntegrationDto> items { get; set; }
}
