/*
 * Origins of finance integration entries, and finance item kinds. None is zero and so the default.
 * Values are implicit, so CreditNote is 22, and inserting a member renumbers all members after it.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.GarbedexFinanceIntegration;

public enum EnumFinanceIntegrationOrigins
{
    None,
    PurchaseReceipt,
    SalesIssue,
    PurchaseInvoice,
    SalesInvoice,
    InventoryCycleCount,
    InventoryAdjustment,
    TransferIssue,
    ConsumableInventoryIssue,
      SalesOrder,
    PurchaseOrder,
    SalesReturn,
    PurchaseReturn,
    ProductionReceipt,
    ProductionReject,
    ProductionIssue,
    ProductionClosing,
	ProductionOperation,
	TransferReceipt,
	MaterialRequestReceipt,
	MaterialRequestIssue,
	PurchaseReceiptMatching,
    CreditNote
}
public enum EnumFinanceItemTypes
{
    Product,
    Operation,
    BoM
}
