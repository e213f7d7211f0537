/*
 * Holds sales order header data on top of the amount-carrying order header base: partner and
 * customer references, an optional source quotation, invoicing, delivery and payment status, and
 * counts of deliveries and invoices. Every property is a plain get/set over its own private field,
 * so nothing is checked or derived here. Limits come only from the MaxLength annotations, which
 * take effect where data annotation validation or schema mapping reads them.
 */
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;
using System.ComponentModel.DataAnnotations;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;

public record AbstractionSalesOrder : AbstractionOrderWithAmountHeader
{
    private string partnerCode;
    /// <summary>
    /// Null when the order has no linked quotation; SalesQuotationNo is a separate field and
    /// nothing here keeps the two in step.
    /// </summary>
    private Guid? salesQuotationId;
    private string salesQuotationNo;
    /// <summary>
    /// Non-nullable, so an order whose customer was never set reads as Guid.Empty rather than null.
    /// </summary>
    private Guid customerId;
    private string customerNo;
    private string customerPO;
    private string customerNotes;
    private string orderToProcessInventoryId;
    /// <summary>
    /// The nullable flags start as false, not null, so a new order reports false; a flag is null
    /// only if a caller assigns null.
    /// </summary>
    private bool? invoiceCreated = false;
    private bool? hasPayment = false;
    private bool? fullPayed = false;
    private bool? _proformaCreated = false;
    /// <summary>
    /// Null until assigned; nothing here sets it when the flags or states change.
    /// </summary>
    private DateTime? committedDate;
    /// <summary>
    /// Exposed through read-write properties, so these states can be set and carried.
    /// </summary>
    private string _invoiceState;
    private string _deliveryState;
    private string _paymentState;
    /// <summary>
    /// Counts default to 0 and have no range check, so negative values are stored as given.
    /// </summary>
    private int _deliveries;
    private int _invoices;
    private bool? _canReturn = false;

    /// <summary>
    /// The setter stores longer strings unchanged; the 250 limit applies only where the annotation
    /// is read.
    /// </summary>
    [MaxLength(250)]
    public string PartnerCode
    {
        get => this.partnerCode;
        set => this.partnerCode = value;
    }

    public Guid? SalesQuotationId
    {
        get => this.salesQuotationId;
        set => this.salesQuotationId = value;
    }

    public string SalesQuotationNo
    {
        get => this.salesQuotationNo;
        set => this.salesQuotationNo = value;
    }

    public Guid CustomerId
    {
        get => this.customerId;
        set => this.customerId = value;
    }

    [MaxLength(100)]
    public string CustomerNo
    {
        get => this.customerNo;
        set => this.customerNo = value;
    }

    [MaxLength(500)]
    public string CustomerPO
    {
        get => this.customerPO;
        set => this.customerPO = value;
    }

    [MaxLength(255)]
    public string CustomerNotes
    {
        get => this.customerNotes;
        set => this.customerNotes = value;
    }

    [MaxLength(255)]
    public string OrderToProcessInventoryId
    {
        get => this.orderToProcessInventoryId;
        set => this.orderToProcessInventoryId = value;
    }

    public bool? InvoiceCreated
    {
        get => this.invoiceCreated;
        set => this.invoiceCreated = value;
    }

    public bool? HasPayment
    {
        get => this.hasPayment;
        set => this.hasPayment = value;
    }

    public bool? FullPayed
    {
        get => this.fullPayed;
        set => this.fullPayed = value;
    }

    public bool? ProformaCreated
    {
        get => this._proformaCreated;
        set => this._proformaCreated = value;
    }

    public DateTime? CommittedDate
    {
        get => this.committedDate;
        set => this.committedDate = value;
    }

    [MaxLength(50)]
    public string InvoiceState
    {
        get => this._invoiceState;
        set => this._invoiceState = value;
    }

    [MaxLength(50)]
    public string DeliveryState
    {
        get => this._deliveryState;
        set => this._deliveryState = value;
    }

    [MaxLength(50)]
    public string PaymentState
    {
        get => this._paymentState;
        set => this._paymentState = value;
    }

    public int Deliveries
    {
        get => this._deliveries;
        set => this._deliveries = value;
    }

    public int Invoices
    {
        get => this._invoices;
        set => this._invoices = value;
    }

    public bool? CanReturn
    {
        get => this._canReturn;
        set => this._canReturn = value;
    }
}
