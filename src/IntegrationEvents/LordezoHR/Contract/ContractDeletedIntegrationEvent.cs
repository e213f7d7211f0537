/*
 * Carries the same field set as the creation event, so a consumer gets the full contract data, not
 * only its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Contract;

/// <summary>
/// CustomFields keeps the Dictionary instance passed to the constructor, so later changes to that
/// dictionary show through this event.
/// </summary>
[EventName("LordezoHR.ContractDeletedIntegrationEvent")]
public record ContractDeletedIntegrationEvent(Guid Id,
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
