/*
 * Carries the same parameters as the per-diem created event, here for a travel-class update: a
 * text value for each region, an effective date, optional employee, job title and grade bounds, an
 * integer kind and custom fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.BusinessTripTravelClass;

/// <summary>
/// GradeTo comes before GradeFrom in the constructor, and both are Guid?, so passing them in the
/// wrong order still compiles; named arguments avoid that.
/// </summary>
[EventName("LordezoHR.BusinessTripTravelClassUpdatedIntegrationEvent")]
public record BusinessTripTravelClassUpdatedIntegrationEvent(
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
