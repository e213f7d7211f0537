/*
 * A positional record that carries one set of integration parameter values plus a string map of
 * custom fields, declared as an IntegrationEvent under the name given below.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.IntegrationParameters;

/// <summary>
/// Record equality compares CustomFields by reference, so two events whose dictionaries hold
/// identical contents are still not equal.
/// </summary>
[EventName("MasterTenant.IntegrationParametersCreatedIntegrationEvent")]
public record IntegrationParametersCreatedIntegrationEvent(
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
