/*
 * Defines a positional record carrying a gate pass request's identity fields, temporary pass id
 * and attachment strings, derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.PersonnelGatePassRequests;

/// <summary>
/// Record equality compares Attachments by reference, so events with equal attachment contents
/// still differ.
/// </summary>
[EventName("SecuritySystem.PersonnelGatePassRequestCreatedIntegrationEvent")]
public record PersonnelGatePassRequestCreatedIntegrationEvent(
    Guid Id,
    string Name,
    string IdORIqamaNo,
    string NationalityId,
    string IdType,
    Guid TemporaryPersonnelGatePassId,
    List<string> Attachments
    ) : IntegrationEvent;
