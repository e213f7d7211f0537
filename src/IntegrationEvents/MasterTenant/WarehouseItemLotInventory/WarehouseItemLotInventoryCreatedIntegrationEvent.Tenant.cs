using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.WarehouseItemLotInventory;

/// <summary>WarehouseItemLotInventoryCreatedIntegrationEvent</summary>
[EventName("MasterTenant.WarehouseItemLotInventoryCreatedIntegrationEvent")]
public record WarehouseItemLotInventoryCreatedIntegrationEvent(string Id,
    string Warehouse,
    string Item,
    string Lot,
    DateTime LotDate,
    double InventoryOnHand,
    double InventoryBlocked,
    double InventoryOnOrder,
    double InventoryAllocated,
    bool LotBlockedForAllTransactions,
    bool LotBlockedForInbound,
    bool LotBlockedForOutbound,
    bool LotBlockedForTransferIssue,
    bool LotBlockedForTransferReceipt,
    DateTime LastTransactionDate,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
