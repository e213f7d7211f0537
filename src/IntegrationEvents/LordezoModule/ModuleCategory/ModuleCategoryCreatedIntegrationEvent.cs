/*
 * Record, derived from IntegrationEvent, that carries a created module category's Id, label,
 * description, platform name and string-keyed custom fields.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.ModuleCategory;

[EventName("LordezoModule.ModuleCategoryCreatedIntegrationEvent")]
public record ModuleCategoryCreatedIntegrationEvent(
    Guid Id,
    string Label,
    string Description,
    string PlatformName,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
