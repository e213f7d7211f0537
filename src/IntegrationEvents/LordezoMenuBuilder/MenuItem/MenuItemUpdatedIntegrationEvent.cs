/*
 * Defines the menu item update message as an immutable positional record whose twenty parameters
 * become init-only properties, with value equality across all of them.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoMenuBuilder.MenuItem;

/// <summary>
/// ParentId is the only nullable Guid and may be null, while MenuBuilderId must always hold a
/// value; Order, Position and Type are plain ints.
/// </summary>
[EventName("LordezoMenuBuilder.MenuItemUpdatedIntegrationEvent")]
public record MenuItemUpdatedIntegrationEvent(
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
    string Tooltip) : IntegrationEvent;
