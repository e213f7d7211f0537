/*
 * A positional record derived from IntegrationEvent that carries one per-diem entry: a text value
 * for each trip region, an effective date, optional employee, job title and grade bounds, an
 * integer kind and custom fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.BusinessTripPirDiem;

/// <summary>
/// CustomFields is a Dictionary, so the record's generated equality compares it by reference rather
/// than by contents, and receivers can still change its entries.
/// </summary>
[EventName("LordezoHR.BusinessTripPirDiemCreatedIntegrationEvent")]
public record BusinessTripPirDiemCreatedIntegrationEvent(
    Guid Id,
    string LocalTrip,
    string MiddleEast,
    string Africa,
    string EuropeAndAmerica,
    string Asia,
    DateTime EffectiveDate,
    Guid? EmployeeId,
    Guid? JobTitleId,
    Guid? GradeTo,
    Guid? GradeFrom,
    int Type,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
