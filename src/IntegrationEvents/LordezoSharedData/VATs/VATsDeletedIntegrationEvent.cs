/*
 * Message announcing a deleted VAT entry; it carries all four fields of the create event, not only
 * the key.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.VATs;

[EventName("LordezoSharedData.VATsDeletedIntegrationEvent")]
public record VATsDeletedIntegrationEvent(
    Guid Id,
    string Code,
    string Description,
    string Value)
    : IntegrationEvent;
