/*
 * Immutable positional record based on IntegrationEvent that carries a cash advance's changed
 * state under a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.CashAdvance;

/// <summary>
/// AmountRequested and RepaymentTerms are strings, and the employee, job title and both grade ids
/// may be null.
/// </summary>
[EventName("LordezoHR.CashAdvanceUpdatedIntegrationEvent")]
public record CashAdvanceUpdatedIntegrationEvent(Guid Id,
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
