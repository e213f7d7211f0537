/*
 * Carries one supplier's data as a serializable data contract, with every member nullable so a
 * sender can leave any field unset and the receiver reads null. Being a record, two instances
 * compare equal when all their properties match, while the settable properties let callers fill it
 * in piece by piece.
 */
using System.Runtime.Serialization;

namespace BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;

/// <summary>
/// Only members marked DataMember are serialized; their Order values fix each member's place in the
/// serialized form, so existing numbers must not be renumbered or reused, and a new member takes
/// the next free number, 30.
/// </summary>
[DataContract]
public record SupplierResponse
{

    [DataMember(Order = 1)]
    public string? Id { get; set; }
    [DataMember(Order = 2)]
    public string? SupplierCode { get; set; }
    [DataMember(Order = 3)]
    public string? SupplierName { get; set; }
    [DataMember(Order = 4)]
    public string? ArabicName { get; set; }
    [DataMember(Order = 5)]
    public string? Address { get; set; }
    [DataMember(Order = 6)]
    public string? ArabicAddress { get; set; }
    [DataMember(Order = 7)]
    public string? CountryId { get; set; }
    [DataMember(Order = 8)]
    public string? CityId { get; set; }
    [DataMember(Order = 9)]
    public string? VatNo { get; set; }
    [DataMember(Order = 10)]
    public string? VatCodeId { get; set; }
    [DataMember(Order = 11)]
    public string? CommercialRegister { get; set; }
    [DataMember(Order = 12)]
    public string? CurrencyId { get; set; }
    [DataMember(Order = 13)]
    public string? FinGroupId { get; set; }
    [DataMember(Order = 14)]
    public string? SupplierTypeId { get; set; }
    [DataMember(Order = 15)]
    public string? Represintative { get; set; }
    /// <summary>
    /// Amounts are single-precision floats, so a decimal amount arrives as its nearest float.
    /// </summary>
    [DataMember(Order = 16)]
    public float? CreditLimit { get; set; }
    [DataMember(Order = 17)]
    public float? OpeningBalance { get; set; }
    [DataMember(Order = 18)]
    public string? PriceListId { get; set; }
    /// <summary>
    /// These flags have three states: null means not sent, which differs from false.
    /// </summary>
    [DataMember(Order = 19)]
    public bool? IsEnabled { get; set; }
    [DataMember(Order = 20)]
    public bool? EnablePortal { get; set; }
    [DataMember(Order = 21)]
    public bool? IsFroozen { get; set; }
    [DataMember(Order = 22)]
    public string? Notes { get; set; }
    [DataMember(Order = 23)]
    public string? LineOfBusiness { get; set; }
    [DataMember(Order = 24)]
    public string? BusinessPartnerChannel { get; set; }
    [DataMember(Order = 25)]
    public string? BusinessPartnerType { get; set; }
    [DataMember(Order = 26)]
    public string? IndustryCodes { get; set; }
    [DataMember(Order = 27)]
    public string? DeliveryTerms { get; set; }
    [DataMember(Order = 28)]
    public string? PaymentTerms { get; set; }
    [DataMember(Order = 29)]
    public string? SalesTerritories { get; set; }
}
