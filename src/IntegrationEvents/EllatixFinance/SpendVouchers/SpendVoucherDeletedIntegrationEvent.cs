/*
 * An immutable record holding a deleted spend voucher's fields, derived from IntegrationEvent; its
 * positional parameters become init-only properties, and record equality compares the CurrVersion
 * byte array by reference, not by content.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.SpendVouchers
{
    /// <summary>
    /// The event name is given as a literal string rather than taken from the record's type name,
    /// so the two can differ.
    /// </summary>
    [EventName("HelpDesk.SpendVoucherDeletedIntegrationEvent")]
    public record SpendVoucherDeletedIntegrationEvent(
        Guid Id,
        Guid FundId,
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
}
