/*
 * Carries the same field set as the creation event, so a deletion delivers the module's full last
 * state rather than only its Id.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.Module;

/// <summary>
/// The attribute pairs the record with a fixed event name string, separate from its CLR type name.
/// </summary>
[EventName("LordezoModule.ModuleDeletedIntegrationEvent")]
public record ModuleDeletedIntegrationEvent(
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
