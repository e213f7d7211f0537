/*
 * Carries the data of a newly created expense claim type as a positional record derived from
 * IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.ExpenseClaimType;

/// <summary>
/// Record equality compares CustomFields by dictionary reference, not by its entries.
/// </summary>
[EventName("LordezoHR.ExpenseClaimTypeCreatedIntegrationEvent")]
public record ExpenseClaimTypeCreatedIntegrationEvent(
    Guid Id,
    string Name,
    Guid BenefitId,
    string ExpenseTypeId,
    string Code,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;
