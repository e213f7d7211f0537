/*
 * Immutable positional record based on IntegrationEvent that describes a removed cash advance and
 * has the same fields as the update event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.CashAdvance;

/// <summary>
/// Record equality compares CustomFields by reference, so events holding separate but equal
/// dictionaries are unequal.
/// </summary>
[EventName("LordezoHR.CashAdvanceDeletedIntegrationEvent")]
public record CashAdvanceDeletedIntegrationEvent(Guid Id,
    string AmountRequested,
    string RepaymentTerms,
    DateTime EffectiveDate,
    Guid? EmployeeId,
    Guid? JobTitleId,
    Guid? GradeTo,
    Guid? GradeFrom,
    int Type,
    Dictionary<string, string> CustomFields)
    : IntegrationEvent;
