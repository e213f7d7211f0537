/*
 * Carries a module category's updated state as a positional record derived from IntegrationEvent,
 * with no dependency, path or icon fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.ModuleCategory;

/// <summary>
/// CustomFields is a mutable Dictionary, so the init-only property still allows its entries to
/// change.
/// </summary>
[EventName("LordezoModule.ModuleCategoryUpdatedIntegrationEvent")]
public record ModuleCategoryUpdatedIntegrationEvent(
    Guid Id,
    string Label,
    string Description,
    string PlatformName,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;
