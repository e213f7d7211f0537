/*
 * Message announcing a created VAT entry: its Guid key, code and description, with the value
 * carried as a string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.VATs;

[EventName("LordezoSharedData.VATsCreatedIntegrationEvent")]
public record VATsCreatedIntegrationEvent(
    Guid Id,
    string Code,
    string Description,
    string Value)
    : IntegrationEvent;
