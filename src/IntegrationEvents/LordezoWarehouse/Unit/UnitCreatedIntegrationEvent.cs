/*
 * Carries a newly created unit's fields as an immutable positional record derived from
 * IntegrationEvent.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.Unit;

/// <summary>
/// RoundingFactor and IsEnabled are nullable, so either can be absent from the payload.
/// </summary>
[EventName("LordezoWarehouse.UnitCreatedIntegrationEvent")]
public record UnitCreatedIntegrationEvent(
        Guid Id,
        string UnitCode,
        string UnitDescription,
        Guid UnitCategoryId,
        double? RoundingFactor,
        bool? IsEnabled,
        string Notes,
        Dictionary<string, string> CustomFields
    ) : IntegrationEvent;
