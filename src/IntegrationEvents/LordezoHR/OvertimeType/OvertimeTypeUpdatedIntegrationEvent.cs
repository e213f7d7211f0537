/*
 * Describes an updated overtime type as an immutable integration event record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.OvertimeType;

/// <summary>
/// Its fields match the created and deleted events, with no separate previous values.
/// </summary>
[EventName("LordezoHR.OvertimeTypeUpdatedIntegrationEvent")]
public record OvertimeTypeUpdatedIntegrationEvent(int Id, string Description, Guid BenefitId, string Type, string Code) : IntegrationEvent;
