/*
 * Defines an immutable record event carrying a master tenant's integration flags, default
 * transaction type and series, and custom fields, and derives from IntegrationEvent under a fixed
 * event name.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.IntegrationParameters;

/// <summary>
/// Record equality compares CustomFields by dictionary reference, not by its entries.
/// </summary>
[EventName("MasterTenant.IntegrationParametersUpdatedIntegrationEvent")]
public record IntegrationParametersUpdatedIntegrationEvent(string Id,
    bool HandlingOfDocumentNumbers,
    bool HandlingOfBatchNumbers,
    bool UpdateElementByIDT,
    string DefaultTransactionType,
    int DefaultTransactionTypeSeries,
    bool DeleteLoggedElementsDuringPosting,
    bool ClosedPeriodHandling,
    bool CheckPeriodStatusOn,
    Dictionary<string,string> CustomFields) : IntegrationEvent;
