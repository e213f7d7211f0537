/*
 * Immutable record of an updated receipt voucher: source and target accounts, currencies and
 * amounts, payment and cheque details, series numbering, version and confirmation state.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.ReceiptVouchers
{
    /// <summary>
    /// Record equality compares the CurrVersion array by reference, not by its contents.
    /// </summary>
    [EventName("HelpDesk.ReceiptVoucherUpdatedIntegrationEvent")]
    public record ReceiptVoucherUpdatedIntegrationEvent(Guid Id,Guid ToAccountId,Guid ToCurrencyId,double ToAmount,int PaymentMethodId,string Delivery,string Reference,Guid? CheqId,string SpecialCheqNo,string SeriesId,long TheNumber,DateTime TheDate,Guid? EntryId,Guid AccountId,Guid CurrencyId,double Amount,string Notes, int? Prints,byte[] CurrVersion,long? PrevVersion,int BranchId ,bool IsConfirmed,Guid? CostCenterId) : IntegrationEvent;
}
