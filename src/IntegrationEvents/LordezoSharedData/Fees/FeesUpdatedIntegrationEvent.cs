/*
 * Event record, derived from IntegrationEvent, carrying a fee's Id plus six string fields, Amount
 * included.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Fees;

/// <summary>
/// Renaming the record changes this nameof-built string.
/// </summary>
[EventName("LordezoSharedData." + nameof(FeesUpdatedIntegrationEvent))]
public record FeesUpdatedIntegrationEvent(
    Guid Id,
    string Code,
    string Name,
    string Type,
    string Grade,
    string Class,
    string Amount
) : IntegrationEvent;
