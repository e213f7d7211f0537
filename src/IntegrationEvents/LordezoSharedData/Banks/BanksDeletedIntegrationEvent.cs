/*
 * Carries only Id, Code, Name and LedgerCode, without the created event's address or contact
 * fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Banks;

[EventName($"LordezoSharedData.{nameof(BanksDeletedIntegrationEvent)}")]
public record BanksDeletedIntegrationEvent(string Id, string Code, string Name, string LedgerCode) : IntegrationEvent;
