/*
 * Enums for order operations: lifecycle state, operation kind, module, movement type, party type,
 * source model and warehousing order type, mostly numbered implicitly from zero.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;
public enum EnumOperationState
{
	Draft,
	Confirmed,
	UnderApprove,
	Approved,
	Cancelled,
	Rejected,
	Released,
	Closed
}

public enum EnumOperationType
{
	Add,
	Delete,
	Update,
	ChangeState
}

public enum EnumOrderModule
{
	Purchase, Sales, Warehouse, Receivable, Manufacturing, Planning, SupplierPortal, Payable
}
public enum EnumOrderMovementType
{
	Receipt, Deliver, Invoice, Return, Pay, Order, ManualInvoice
}

public enum EnumOrderPartyType
{
	/// <summary>
	/// None is pinned at 100 while Customer and Supplier take 0 and 1. The default zero is
	/// therefore Customer, not None.
	/// </summary>
	Customer, Supplier
	, None = 100
}


public enum EnumOrderSourceModel
{
	/// <summary>
	/// The sequential members run from 0 (PurchaseOrder) to 24 (StockCorrection), and None stays at
	/// 100 whatever is inserted above it.
	/// </summary>
	PurchaseOrder, SalesOrder, ReturnPurchaseOrder, ReturnSalesOrder,
	SalesInvoice, GoodsDelivery, GoodsReceipt, PurchaseInquiry, PurchaseRequisition,
	SalesQuotation, PurchaseInvoice, InvoicePayment, CreditNote, DebitNote, ProductionOrder,
	MaterialRequest, ProductionReceipt, MaterialIssue, InventoryTransfer,
	InventoryAdjustment, InventoryCycleCounting, ConsumableRequest, ConsumableIssue,
	InventoryTransferReceipt, StockCorrection

	, None = 100
}

public enum EnumWarehousingOrderType
{
	Issue, // کالابرگ صدور
	Receipt // رسید انبار  
}
