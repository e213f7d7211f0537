/*
 * Carries the same four allowance-type fields as the created and updated records; only its type
 * and event-name string differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.HRAllowanceType;

[EventName("LordezoHR.HRAllowanceTypeDeletedIntegrationEvent")]
public record HRAllowanceTypeDeletedIntegrationEvent(
    Guid Id,
    string AllowanceType,
    Guid BenefitId,
    string Code) : IntegrationEvent;
