namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoCustomersPortal.CustomerQuotation;

/// <summary>
/// A line of a customer quotation, as the quotation events carry it.
/// </summary>
public record CustomerQuotationLineDtot;
