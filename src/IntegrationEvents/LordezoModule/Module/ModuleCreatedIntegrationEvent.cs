/*
 * Carries a created module's full state as a positional record derived from IntegrationEvent,
 * exposing each field as an init-only property.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.Module;

/// <summary>
/// Record equality compares DependOn and CustomFields by reference, not content; IsMicroservice is
/// nullable, so it can be true, false or unset.
/// </summary>
[EventName("LordezoModule.ModuleCreatedIntegrationEvent")]
public record ModuleCreatedIntegrationEvent(
    Guid Id,
    string Label,
    string Description,
    string Icon,
    IEnumerable<Guid> DependOn,
    string Path,
    Guid ModuleCategoryId,
    string PlatformName,
    bool? IsMicroservice,
    Dictionary<string, string> CustomFields
) : IntegrationEvent;
