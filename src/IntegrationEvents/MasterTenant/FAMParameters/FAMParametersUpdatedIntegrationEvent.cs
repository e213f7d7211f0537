/*
 * Defines a message for the event bus that carries one parameter set: its effective date, the
 * transaction types and reason codes for each operation, and a string-to-string dictionary for
 * extra fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.FAMParameters;

/// <summary>
/// Record equality compares these values member by member, but CustomFields is compared by
/// dictionary reference, not by its contents.
/// </summary>
[EventName("MasterTenant.FAMParametersUpdatedIntegrationEvent")]
public record FAMParametersUpdatedIntegrationEvent(
    string Id,
    DateTime EffectiveDate,
    string Description,
    string AdrBook,
    string DefaultCategory,
    string PostingBook,
    bool MemoForEachDistributionLine,
    string TransactionType,
    bool UniqueTAGNumber,
    string TransactionTypeForAcquisition,
    string TransactionTypeForDepreciation,
    string TransactionTypeForAdjustment,
    string TransactionTypeForDisposal,
    string TransactionTypeForTransfer,
    string TransactionTypeForAcceleratedDepreciation,
    bool SeparateRevaluationAccounting,
    bool JournalEntryTextRequired,
    string AdjustmentReasonCode,
    string DisposalReasonCode,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
