/*
 * Positional record with the same seven fields as the personnel deleted record; only its type and
 * event name differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.PersonnelGatePassRequests;

/// <summary>
/// As in the deleted record, Attachments is compared by reference and its contents can change after
/// construction.
/// </summary>
[EventName("SecuritySystem.PersonnelGatePassRequestUpdatedIntegrationEvent")]
public record PersonnelGatePassRequestUpdatedIntegrationEvent(
    System.Guid Id,
    string Name,
    string IdORIqamaNo,
    string NationalityId,
    string IdType,
    System.Guid TemporaryPersonnelGatePassId,
    System.Collections.Generic.List<string> Attachments) : IntegrationEvent;
