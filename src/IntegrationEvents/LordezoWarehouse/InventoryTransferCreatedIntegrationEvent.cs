#pragma warning disable

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

/// <summary>
/// The attribute gives the event a fixed string name, separate from its namespace and type name.
/// </summary>
[EventName("LordezoWarehouse.InventoryTransferCreatedIntegrationEvent")]
public record InventoryTransferCreatedIntegrationEvent(System.Guid Id, long TransNo, System.DateTime TransTime, System.Guid SourceWarehouseId, System.Guid TargetWarehouseId, System.Guid? SourceLocationId, System.Guid? TargetLocationId, string? StateId, bool? IsConfirmed, bool? IsApproved, bool? IsRejected, bool? IsDiscarded, bool? IsReversed, bool? SentToApprove, System.Guid? ReverseOf, bool? IsEnabled, string? Notes, System.Collections.Generic.Dictionary<string, string?>? CustomFields) : IntegrationEvent;
