/*
 * Declares three records with identical guard fields, differing only in type and EventName string,
 * for created, deleted and updated guards.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.SecurityGuards;

/// <summary>
/// CustomFields is compared and copied by reference, so record equality and with-expressions
/// neither compare nor clone its entries.
/// </summary>
[EventName("SecuritySystem.SecurityGuardCreatedIntegrationEvent")]
public record SecurityGuardCreatedIntegrationEvent(
    Guid Id,
    string Name,
    string UserId,
    string SecurityRole,
    string EmployeeId,
    Dictionary<string, string> CustomFields,
    string ContractorName, string IdNo
    ) : IntegrationEvent;

/// <summary>
/// Same parameters in the same order as the created record.
/// </summary>
[EventName("SecuritySystem.SecurityGuardDeletedIntegrationEvent")]
public record SecurityGuardDeletedIntegrationEvent(
       Guid Id,
       string Name,
       string UserId,
       string SecurityRole,
       string EmployeeId,
       Dictionary<string, string> CustomFields,
    string ContractorName, string IdNo
    ) : IntegrationEvent;

/// <summary>
/// Deconstruction yields all eight values in declared order, with ContractorName and IdNo last.
/// </summary>
[EventName("SecuritySystem.SecurityGuardUpdatedIntegrationEvent")]
public record SecurityGuardUpdatedIntegrationEvent(
    Guid Id,
    string Name,
    string UserId,
    string SecurityRole,
    string EmployeeId,
    Dictionary<string, string> CustomFields,
    string ContractorName, string IdNo
    ) : IntegrationEvent;
