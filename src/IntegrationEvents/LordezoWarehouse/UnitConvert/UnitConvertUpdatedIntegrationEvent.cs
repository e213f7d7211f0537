/*
 * Carries a unit conversion's updated values, in the same parameter layout as
 * UnitConvertDeletedIntegrationEvent.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.UnitConvert;

/// <summary>
/// This attribute string differs from the delete event's only in its Updated segment.
/// </summary>
[EventName("LordezoWarehouse.UnitConvertUpdatedIntegrationEvent")]
public record UnitConvertUpdatedIntegrationEvent(
        Guid Id,
        Guid UnitId,
        Guid ConvertTypeId,
        Guid ConvertUnitId,
        Guid? ConvertRecordId,
        double Factor,
        bool? IsEnabled,
        string Notes,
        Dictionary<string, string> CustomFields
    ) : IntegrationEvent;
