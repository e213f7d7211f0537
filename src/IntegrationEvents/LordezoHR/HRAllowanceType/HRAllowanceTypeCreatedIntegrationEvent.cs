/*
 * Immutable positional record carrying an allowance type's id, type text, benefit id and code,
 * labelled with a fixed event-name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.HRAllowanceType;

[EventName("LordezoHR.HRAllowanceTypeCreatedIntegrationEvent")]
public record HRAllowanceTypeCreatedIntegrationEvent(
    Guid Id,
    string AllowanceType,
    Guid BenefitId,
    string Code) : IntegrationEvent;
