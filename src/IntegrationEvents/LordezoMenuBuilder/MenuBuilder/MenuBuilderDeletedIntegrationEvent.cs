/*
 * Defines the menu builder deletion message, carrying the same seven fields as the creation event,
 * so receivers get every display field, not only the Id.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoMenuBuilder.MenuBuilder;

[EventName("LordezoMenuBuilder.MenuBuilderDeletedIntegrationEvent")]
public record MenuBuilderDeletedIntegrationEvent(
    Guid Id,
    string Name,
    string Icon,
    string Description,
    string Label,
    string IconStyle,
    string IconClass) : IntegrationEvent;
