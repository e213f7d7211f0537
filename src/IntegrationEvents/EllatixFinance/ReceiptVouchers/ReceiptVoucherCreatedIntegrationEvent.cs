/*
 * Declares an immutable positional record that carries a newly created receipt voucher's details
 * as an integration event, derived from the IntegrationEvent base type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

// ReSharper disable once CheckNamespace

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.ReceiptVouchers;

/// <summary>
/// Record equality compares CurrVersion by array reference, so two events whose version bytes match
/// but sit in separate arrays are unequal.
/// </summary>
[EventName("HelpDesk.ReceiptVoucherCreatedIntegrationEvent")]
public record ReceiptVoucherCreatedIntegrationEvent(
    Guid Id,
    Guid ToAccountId,
    Guid ToCurrencyId,
    double ToAmount,
    int PaymentMethodId,
    string Delivery,
    string Reference,
    Guid? CheqId,
    string SpecialCheqNo,
    string SeriesId,
    long TheNumber,
    DateTime TheDate,
    Guid? EntryId,
    Guid AccountId,
    Guid CurrencyId,
    double Amount,
    string Notes,
    int? Prints,
    byte[] CurrVersion,
    long? PrevVersion,
    int BranchId,
    bool IsConfirmed,
    Guid? CostCenterId) : IntegrationEvent;
