/*
 * Positional record, derived from IntegrationEvent, that carries a spend voucher's accounts,
 * currencies, amounts, numbering, versioning and branch fields as one event message.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.SpendVouchers;

/// <summary>
/// The attribute string, whose prefix differs from this namespace, labels the event.
/// </summary>
[EventName("HelpDesk.SpendVoucherCreatedIntegrationEvent")]
public record SpendVoucherCreatedIntegrationEvent
(
    Guid Id, Guid FundId, Guid ToAccountId, Guid ToCurrencyId, double ToAmount,
    int PaymentMethodId, string Delivery, string Reference, Guid? CheqId,
    string SpecialCheqNo, string SeriesId, long TheNumber, DateTime TheDate,
    Guid? EntryId, Guid AccountId, Guid CurrencyId, double Amount, string Notes,
    int? Prints, byte[] CurrVersion, long? PrevVersion, int BranchId, bool IsConfirmed,
    Guid? CostCenterId) : IntegrationEvent;
