/*
 * Positional record that announces a created recent entry by pairing its own Id with a MenuItemId.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoMenuBuilder.Recent;

[EventName("LordezoMenuBuilder.RecentCreatedIntegrationEvent")]
public record RecentCreatedIntegrationEvent(
    Guid Id,
    Guid MenuItemId
) : IntegrationEvent;
