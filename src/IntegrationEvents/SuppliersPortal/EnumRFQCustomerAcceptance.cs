/*
 * Status enums for customer acceptance, proposed orders and their sources, RFQs, discrete orders
 * and portal items. Each starts with Unknown at zero, its default.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal;
public enum EnumCustomerAcceptance
{
    Unknown,
    New,
    Accepted,
    Rejected
}

/// <summary>
/// The blank lines only group members; values stay sequential, so CustomerRejected is 11 and
/// SupplierRejected is 12.
/// </summary>
public enum ProposedPOStatus
{
    Unknown,
    New,
    AcceptanceRequired,

    CustomerReviewing,
    ERPPending,
    CustomerCancelled,
    Closed,

    SupplierReviewing,
    SupplierCancelled,

    Accepted,
    Updated,
    CustomerRejected, SupplierRejected
}

public enum ProposedPOSources
{
    Unknown,
    New,
    Negotiated
}


public enum EnumRFQStatus
{
    Unknown,
    Open,
    Closed,
    Published,
    Expired,
    ConvertedToPropusedPOByCustomer,
    ConvertedToPropusedPOBySupplier
}

public enum DiscretePOStatus
{
    Unknown,
    ERPPending,
    ShippingRequired,
    CustomerCancelled,
    ShippingPending,
    Closed
}
public enum StatusProtal
{
	Unknown,
	InProgress,
	Confirmed,
	Accepted,
	Rejected,
	Expired,
	Closed

}
