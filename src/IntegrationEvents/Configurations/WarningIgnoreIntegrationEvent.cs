/*
 * Carries four optional strings: a model name, a transaction id, a value and further details. Its
 * event name uses the same prefix-plus-nameof pattern as the order event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations;

[EventName("Garbedex." + nameof(WarningIgnoreIntegrationEvent))]
public record WarningIgnoreIntegrationEvent : IntegrationEvent
{
    public string? ModelName { get; set; }
    public string? TransactionId { get; set; }
    public string? TheValue { get; set; }
    public string? OtherDetails { get; set; }
}
