/*
 * Positional record that announces a module update. ModuleCategoryId, DependOn and Id are
 * required, while the other fields may be null.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.Module;

/// <summary>
/// Record equality compares DependOn and CustomFields by their own Equals, which for ordinary
/// collections means by reference.
/// </summary>
[EventName("LordezoModule.ModuleUpdatedIntegrationEvent")]
public record ModuleUpdatedIntegrationEvent(
    Guid Id,
    string? Label,
    string? Description,
    string? Icon,
    IEnumerable<Guid> DependOn,
    string? Path,
    Guid ModuleCategoryId,
    string? PlatformName,
    bool? IsMicroservice,
    Dictionary<string, string>? CustomFields
) : IntegrationEvent;
