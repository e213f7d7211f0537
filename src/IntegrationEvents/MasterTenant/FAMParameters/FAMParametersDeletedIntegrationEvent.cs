/*
 * Describes a deleted parameters entry as an event record: its identifier, effective date,
 * settings flags, transaction type and reason code strings, and optional custom fields, all set
 * through the positional constructor.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.FAMParameters;

/// <summary>
/// The name resolves to "MasterTenant.FAMParametersDeletedIntegrationEvent" at compile time, so
/// renaming the record changes that string; record equality compares CustomFields by reference, not
/// by contents.
/// </summary>
[EventName("MasterTenant." + nameof(FAMParametersDeletedIntegrationEvent))]
public record FAMParametersDeletedIntegrationEvent(
    string Id,
    System.DateTime EffectiveDate,
    string? Description,
    string? AdrBook,
    string? DefaultCategory,
    string? PostingBook,
    bool MemoForEachDistributionLine,
    string? TransactionType,
    bool UniqueTAGNumber,
    string? TransactionTypeForAcquisition,
    string? TransactionTypeForDepreciation,
    string? TransactionTypeForAdjustment,
    string? TransactionTypeForDisposal,
    string? TransactionTypeForTransfer,
    string? TransactionTypeForAcceleratedDepreciation,
    bool SeparateRevaluationAccounting,
    bool JournalEntryTextRequired,
    string? AdjustmentReasonCode,
    string? DisposalReasonCode,
    Dictionary<string, string>? CustomFields) : IntegrationEvent;
