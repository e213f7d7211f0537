/*
 * Positional record carrying an updated employee contract as an integration event; it holds data
 * only and has no behaviour.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Contract;

/// <summary>
/// Signed date, expiry date and vacation allowance are nullable, while ContractTypeId,
/// NoticePeriod, TicketsHimself, Spouse and Child are plain strings, and CustomFields holds extra
/// string pairs.
/// </summary>
[EventName("LordezoHR.ContractUpdatedIntegrationEvent")]
public record ContractUpdatedIntegrationEvent
(
    Guid Id,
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
    Dictionary<string,string> CustomFields
)
    : IntegrationEvent;
