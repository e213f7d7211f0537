using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

/// <summary>
/// The name is built with nameof, so renaming the record changes the published name, currently
/// "LordezoWarehouse.InventoryTransferUpdatedIntegrationEvent".
/// </summary>
[EventName("LordezoWarehouse." + nameof(InventoryTransferUpdatedIntegrationEvent))]
public record InventoryTransferUpdatedIntegrationEvent(

        Guid Id,
        Int64 TransNo,
        DateTime TransTime,
        Guid SourceWarehouseId,
        Guid TargetWarehouseId,
        Guid? SourceLocationId,
        Guid? TargetLocationId,
        string StateId,
        Boolean? IsConfirmed,
        Boolean? IsApproved,
        Boolean? IsRejected,
        Boolean? IsDiscarded,
        Boolean? IsReversed,
        Boolean? SentToApprove,
        Guid? ReverseOf,
        Boolean? IsEnabled,
        string Notes,
        Dictionary<string, string>? CustomFields
    ) : IntegrationEvent;
