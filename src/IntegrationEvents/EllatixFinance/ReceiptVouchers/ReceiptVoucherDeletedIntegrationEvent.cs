/*
 * A record deriving from IntegrationEvent that carries receipt voucher fields as positional
 * properties, tagged with an event name for the event bus.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.ReceiptVouchers;

/// <summary>
/// The event name is set by this string, so renaming the record or moving its namespace leaves it
/// unchanged.
/// </summary>
[EventName("HelpDesk.ReceiptVoucherDeletedIntegrationEvent")]
public record ReceiptVoucherDeletedIntegrationEvent(Guid Id,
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
