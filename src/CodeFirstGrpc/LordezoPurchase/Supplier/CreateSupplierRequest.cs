/*
 * Carries the fields for creating a supplier as a code-first gRPC message. protobuf-net reads the
 * DataContract and DataMember attributes and uses each Order value as the protobuf field number.
 * Every member is nullable, so any field a caller leaves unset is simply omitted from the encoded
 * message.
 */
using System.Runtime.Serialization;
using ProtoBuf;
using ProtoBuf.Grpc;

namespace BuildingBlocks.ServiceContracts.CodeFirstGrpc.LordezoPurchase.Supplier;

/// <summary>
/// As a record, two requests with equal property values compare equal.
/// </summary>
[DataContract]
public record CreateSupplierRequest
{
    /// <summary>
    /// Order values 1 through 28 identify fields on the wire, so renumbering one breaks
    /// compatibility with peers built on the current numbering.
    /// </summary>
    [DataMember(Order = 1)] public string? SupplierCode { get; set; }

    [DataMember(Order = 2)] public string? SupplierName { get; set; }

    [DataMember(Order = 3)] public string? ArabicName { get; set; }

    [DataMember(Order = 4)] public string? Address { get; set; }

    [DataMember(Order = 5)] public string? ArabicAddress { get; set; }

    [DataMember(Order = 6)] public string? CountryId { get; set; }

    [DataMember(Order = 7)] public string? CityId { get; set; }

    [DataMember(Order = 8)] public string? VatNo { get; set; }

    [DataMember(Order = 9)] public string? VatCodeId { get; set; }

    [DataMember(Order = 10)] public string? CommercialRegister { get; set; }

    [DataMember(Order = 11)] public string? CurrencyId { get; set; }

    [DataMember(Order = 12)] public string? FinGroupId { get; set; }

    [DataMember(Order = 13)] public string? SupplierTypeId { get; set; }

    [DataMember(Order = 14)] public string? Represintative { get; set; }

    /// <summary>
    /// Nullable decimals let a client tell an unset limit or balance apart from an explicit zero.
    /// </summary>
    [DataMember(Order = 15)] public decimal? CreditLimit { get; set; }

    [DataMember(Order = 16)] public decimal? OpeningBalance { get; set; }

    [DataMember(Order = 17)] public string? PriceListId { get; set; }

    /// <summary>
    /// Likewise, null here means the flag was not supplied, rather than false.
    /// </summary>
    [DataMember(Order = 18)] public bool? IsEnabled { get; set; }

    [DataMember(Order = 19)] public bool? EnablePortal { get; set; }

    [DataMember(Order = 20)] public bool? IsFroozen { get; set; }

    [DataMember(Order = 21)] public string? Notes { get; set; }

    [DataMember(Order = 22)] public string? LineOfBusiness { get; set; }

    [DataMember(Order = 23)] public string? BusinessPartnerChannel { get; set; }

    [DataMember(Order = 24)] public string? BusinessPartnerType { get; set; }

    [DataMember(Order = 25)] public string? IndustryCodes { get; set; }

    [DataMember(Order = 26)] public string? DeliveryTerms { get; set; }

    [DataMember(Order = 27)] public string? PaymentTerms { get; set; }

    [DataMember(Order = 28)] public string? SalesTerritories { get; set; }
}
