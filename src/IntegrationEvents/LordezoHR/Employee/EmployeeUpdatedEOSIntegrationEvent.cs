/*
 * Defines an immutable record for an employee update event, carrying status, optional EOS value,
 * leaving date and leaving type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Employee;

/// <summary>
/// The event name evaluates to "LordezoHR.EmployeeUpdatedEOSIntegrationEvent", so renaming the
/// record changes it.
/// </summary>
[EventName("LordezoHR." + nameof(EmployeeUpdatedEOSIntegrationEvent))]
public record EmployeeUpdatedEOSIntegrationEvent(
    Guid Id,
    string Stat,
    double? EOS,
    DateTime? LeavingDate,
    string LeavingType) : IntegrationEvent;
