/*
 * Describes a deleted overtime type as an immutable integration event record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.OvertimeType;

/// <summary>
/// It carries the full field set, not just Id, and is told apart only by its name string.
/// </summary>
[EventName("LordezoHR.OvertimeTypeDeletedIntegrationEvent")]
public record OvertimeTypeDeletedIntegrationEvent(int Id, string Description, Guid BenefitId, string Type, string Code) : IntegrationEvent;
