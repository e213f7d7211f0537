using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.BusinessTripTravelClass;


/// <summary>
/// The Deleted event has this same field list, so consumers can map both alike. GradeTo comes
/// before GradeFrom, and both are Guid?, so arguments passed in swapped order still compile.
/// </summary>
[EventName("LordezoHR.BusinessTripTravelClassCreatedIntegrationEvent")]
public record BusinessTripTravelClassCreatedIntegrationEvent(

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

    /// <summary>
    /// Custom fields.
    /// <para> The Key: Custom field name. And Value: Custom field value as string. </para>
    /// <para>
    /// <![CDATA[Dictionary<string, string>]]>/>;
    /// </para>
    /// </summary>
    Dictionary<string, string>? CustomFields
) : IntegrationEvent;
