/*
 * Positional record with value equality, carrying the same item fields and parent gate pass Guid
 * as the created-item record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.MaterialGatePassItems;

/// <summary>
/// Equality compares all seven fields plus the base record's members, since IntegrationEvent must
/// itself be a record.
/// </summary>
[EventName("SecuritySystem.MaterialGatePassItemDeletedIntegrationEvent")]
public record MaterialGatePassItemDeletedIntegrationEvent(
    System.Guid Id,
    string ItemName,
    int Quantity,
    string Unit,
    string ItemDetails,
    string Remarks,
    System.Guid MaterialGatePassId) : IntegrationEvent;
