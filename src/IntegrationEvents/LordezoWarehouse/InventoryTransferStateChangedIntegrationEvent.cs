/*
 * Describes a transfer of stock between a source and target warehouse, with optional locations,
 * nullable status flags and custom fields, as a positional record based on IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// Record equality compares the CustomFields dictionary by reference, so two events whose
/// dictionaries hold the same entries are still unequal.
/// </summary>
[EventName("LordezoWarehouse.InventoryTransferStateChangedIntegrationEvent")]
public record InventoryTransferStateChangedIntegrationEvent(
Guid Id,
long TransNo,
DateTime TransTime,
Guid SourceWarehouseId,
Guid TargetWarehouseId,
Guid? SourceLocationId,
Guid? TargetLocationId,
string StateId,
bool? IsConfirmed,
bool? IsApproved,
bool? IsRejected,
bool? IsDiscarded,
bool? IsReversed,
bool? SentToApprove,
Guid? ReverseOf,
bool? IsEnabled,
string Notes,
Dictionary<string, string> CustomFields)
: IntegrationEvent;
