/*
 * Message announcing an updated VAT entry with the same four fields; as a record, instances
 * compare by value.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.VATs;

[EventName("LordezoSharedData.VATsUpdatedIntegrationEvent")]
public record VATsUpdatedIntegrationEvent(
    Guid Id,
    string Code,
    string Description,
    string Value)
    : IntegrationEvent;
