/*
 * Holds the same fields as the created event, but as a separate record with its own event name, so
 * a deletion can be told apart from a creation.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.IntegrationParameters;

/// <summary>
/// The deletion carries the full set of values, not only Id, and CustomFields is again compared by
/// reference in record equality.
/// </summary>
[EventName("MasterTenant.IntegrationParametersDeletedIntegrationEvent")]
public record IntegrationParametersDeletedIntegrationEvent(
    string Id,
    bool HandlingOfDocumentNumbers,
    bool HandlingOfBatchNumbers,
    bool UpdateElementByIDT,
    string DefaultTransactionType,
    int DefaultTransactionTypeSeries,
    bool DeleteLoggedElementsDuringPosting,
    bool ClosedPeriodHandling,
    bool CheckPeriodStatusOn,
    Dictionary<string, string> CustomFields)
    : IntegrationEvent;
