/*
 * Positional record holding a person's name, ID details, parent temporary gate pass Guid and
 * attachment strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.PersonnelGatePassRequests;

/// <summary>
/// Attachments is a mutable List, so record equality compares it by reference, not by contents.
/// </summary>
[EventName("SecuritySystem.PersonnelGatePassRequestDeletedIntegrationEvent")]
public record PersonnelGatePassRequestDeletedIntegrationEvent(
    System.Guid Id,
    string Name,
    string IdORIqamaNo,
    string NationalityId,
    string IdType,
    System.Guid TemporaryPersonnelGatePassId,
    System.Collections.Generic.List<string> Attachments) : IntegrationEvent;
