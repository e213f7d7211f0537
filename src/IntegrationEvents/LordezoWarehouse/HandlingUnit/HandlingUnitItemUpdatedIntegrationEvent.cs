/*
 * Declares an IntegrationEvent record with the same positional fields, in the same order, as the
 * deleted-item event, for an updated handling unit item.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.HandlingUnit;

/// <summary>
/// The tag is the "LordezoWarehouse." prefix plus the type name, so it stays distinct from the
/// deleted-item event.
/// </summary>
[EventName("LordezoWarehouse." + nameof(HandlingUnitItemUpdatedIntegrationEvent))]
public record HandlingUnitItemUpdatedIntegrationEvent(Guid Id, long No, Guid HandlingUnitTypeId, Guid ItemId, Guid StorageUnitId, double Qty, double? Weight_KG, double? Height_M, double? Width_M, double? Length_M, string Notes, bool? IsEnabled, Dictionary<string, string> CustomFields) : IntegrationEvent;
