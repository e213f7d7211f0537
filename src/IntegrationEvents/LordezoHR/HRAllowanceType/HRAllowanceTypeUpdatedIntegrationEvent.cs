/*
 * Immutable positional record with the allowance type's id, type text, benefit id and code,
 * labelled with the updated event-name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.HRAllowanceType;

[EventName("LordezoHR.HRAllowanceTypeUpdatedIntegrationEvent")]
public record HRAllowanceTypeUpdatedIntegrationEvent(
    Guid Id,
    string AllowanceType,
    Guid BenefitId,
    string Code) : IntegrationEvent;
