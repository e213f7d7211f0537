/*
 * Carries one employee contract's fields as a positional record deriving from IntegrationEvent,
 * tagged with a fixed event-name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Contract;

/// <summary>
/// Record equality compares CustomFields by reference, so two events whose dictionaries hold equal
/// entries in separate instances are not equal.
/// </summary>
[EventName("LordezoHR.ContractCreatedIntegrationEvent")]
public record ContractCreatedIntegrationEvent(Guid Id,
    Guid EmployeeId,
    string SerialNo,
    string ContractNo,
    string Status,
    string ContractTypeId,
    DateTime? SignedDate,
    DateTime? ExpiryDate,
    string NoticePeriod,
    float? VacationAllowance,
    string TicketsHimself,
    string Spouse,
    string Child,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
