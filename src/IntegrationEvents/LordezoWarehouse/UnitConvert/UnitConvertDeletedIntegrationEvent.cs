/*
 * Carries a deleted unit conversion's full field set, not only its Id, as a positional record
 * derived from IntegrationEvent.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.UnitConvert;

/// <summary>
/// ConvertRecordId and IsEnabled are nullable, while Factor always holds a double value.
/// </summary>
[EventName("LordezoWarehouse.UnitConvertDeletedIntegrationEvent")]
public record UnitConvertDeletedIntegrationEvent(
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
