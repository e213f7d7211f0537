/*
 * Immutable positional record that carries a created menu item's data as an integration event.
 * Every field is set through its constructor, and two instances compare equal by value.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoMenuBuilder.MenuItem;

/// <summary>
/// The event name is a literal string, so renaming the record does not change it.
/// </summary>
[EventName("LordezoMenuBuilder.MenuItemCreatedIntegrationEvent")]
public record MenuItemCreatedIntegrationEvent(
    Guid Id,
    int Order,
    string Name,
    int Position,
    int Type,
    string Url,
    string Icon,
    Guid? ParentId,
    string ModuleId,
    string Description,
    Guid MenuBuilderId,
    string Expanded,
    string Command,
    string Label,
    string IconStyle,
    string IconClass,
    string RouterLink,
    string Style,
    string QueryParams,
    string Tooltip
) : IntegrationEvent;
