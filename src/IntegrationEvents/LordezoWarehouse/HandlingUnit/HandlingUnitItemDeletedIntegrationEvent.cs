/*
 * Declares a positional record, derived from IntegrationEvent, that carries a snapshot of a
 * handling unit item's identifiers, quantity, optional dimensions and custom fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.HandlingUnit;

/// <summary>
/// nameof ties the prefixed event name to the record's type name, so renaming the type changes its
/// tag.
/// </summary>
[EventName("LordezoWarehouse." + nameof(HandlingUnitItemDeletedIntegrationEvent))]
public record HandlingUnitItemDeletedIntegrationEvent(Guid Id, long No, Guid HandlingUnitTypeId, Guid ItemId, Guid StorageUnitId, double Qty, double? Weight_KG, double? Height_M, double? Width_M, double? Length_M, string Notes, bool? IsEnabled, Dictionary<string, string> CustomFields) : IntegrationEvent;
