/*
 * Positional record whose constructor parameters become init-only properties, carrying one item's
 * fields plus its parent gate pass Guid.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.MaterialGatePassItems;

/// <summary>
/// Same fields as the deleted-item record, so both events carry one payload shape.
/// </summary>
[EventName("SecuritySystem.MaterialGatePassItemCreatedIntegrationEvent")]
public record MaterialGatePassItemCreatedIntegrationEvent(
    System.Guid Id,
    string ItemName,
    int Quantity,
    string Unit,
    string ItemDetails,
    string Remarks,
    System.Guid MaterialGatePassId) : IntegrationEvent;
