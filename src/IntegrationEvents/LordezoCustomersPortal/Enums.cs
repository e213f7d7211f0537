/*
 * Quotation and order status enums for customers; each begins with Unknown at zero, its default.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoCustomersPortal;
public enum CustomerQuotationStatus
{
	Unknown, Draft, Confirmed, Accepted, Rejected, Expired, Closed, Updated
}


public enum CustomerOrderStatus
{
	Unknown, Open, CustomerConfirmed, SupplierConfirmed, OnHold, Released, Shipped, Delivered, Cancelled
}
