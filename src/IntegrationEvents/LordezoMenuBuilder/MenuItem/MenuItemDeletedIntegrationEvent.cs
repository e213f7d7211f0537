/*
 * Describes a deleted menu item as an immutable integration event record, carrying the item's Id
 * together with its other fields, and tags it with a fixed event name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoMenuBuilder.MenuItem;

/// <summary>
/// Positional parameters become init-only properties, and record equality compares every one of
/// them; ParentId is the only parameter declared nullable.
/// </summary>
[EventName("LordezoMenuBuilder.MenuItemDeletedIntegrationEvent")]
public record MenuItemDeletedIntegrationEvent(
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
