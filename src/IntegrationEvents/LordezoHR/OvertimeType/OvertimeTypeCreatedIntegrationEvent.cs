/*
 * Describes a created overtime type as an immutable integration event record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.OvertimeType;

/// <summary>
/// Its fields match the deleted and updated overtime type events; only the name string differs.
/// </summary>
[EventName("LordezoHR.OvertimeTypeCreatedIntegrationEvent")]
public record OvertimeTypeCreatedIntegrationEvent(int Id, string Description, Guid BenefitId, string Type, string Code) : IntegrationEvent;
