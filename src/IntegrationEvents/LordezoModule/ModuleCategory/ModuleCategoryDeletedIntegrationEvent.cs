/*
 * Carries the same fields as the category creation event, so a deleted category's label,
 * description, platform name and custom fields travel with its Id.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.ModuleCategory;

[EventName("LordezoModule.ModuleCategoryDeletedIntegrationEvent")]
public record ModuleCategoryDeletedIntegrationEvent(
    Guid Id,
    string Label,
    string Description,
    string PlatformName,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
