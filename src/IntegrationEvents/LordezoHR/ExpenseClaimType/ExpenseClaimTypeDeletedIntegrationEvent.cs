/*
 * Carries a deleted expense claim type's full state, with the same six fields as the created
 * event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.ExpenseClaimType;

/// <summary>
/// ExpenseTypeId is a string, while Id and BenefitId are Guids.
/// </summary>
[EventName("LordezoHR.ExpenseClaimTypeDeletedIntegrationEvent")]
public record ExpenseClaimTypeDeletedIntegrationEvent(
    Guid Id,
    string Name,
    Guid BenefitId,
    string ExpenseTypeId,
    string Code,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
