using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.BusinessTripTravelClass;


/// <summary>
/// Carries every field of the removed rule, not only its Id. CustomFields is nullable, so consumers
/// must handle null as well as an empty dictionary.
/// </summary>
[EventName("LordezoHR.BusinessTripTravelClassDeletedIntegrationEvent")]
public record BusinessTripTravelClassDeletedIntegrationEvent(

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
