/*
 * Defines an immutable positional record that carries an updated spend voucher's fields, such as
 * fund, target and source accounts, amounts, currencies, numbering, dates and version data, as an
 * integration event. It derives from IntegrationEvent and is tagged with a fixed event name
 * string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.SpendVouchers;

/// <summary>
/// Callers that pass arguments by position depend on this parameter order. CostCenterId is the only
/// optional parameter and must stay last, so it can be omitted and then defaults to null. Record
/// equality compares the CurrVersion array by reference, so two events holding equal bytes in
/// separate arrays are not equal.
/// </summary>
[EventName("HelpDesk.SpendVoucherUpdatedIntegrationEvent")]
public record SpendVoucherUpdatedIntegrationEvent(Guid Id,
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
                                                  Guid? CostCenterId = null) : IntegrationEvent;
