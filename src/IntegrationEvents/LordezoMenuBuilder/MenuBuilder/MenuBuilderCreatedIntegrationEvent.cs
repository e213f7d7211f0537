/*
 * Defines the menu builder creation message as an immutable positional record that extends the
 * shared integration event base type.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoMenuBuilder.MenuBuilder;
/// <summary>
/// The event name is a fixed literal, so renaming the record type leaves it unchanged.
/// </summary>
[EventName("LordezoMenuBuilder.MenuBuilderCreatedIntegrationEvent")]
public record MenuBuilderCreatedIntegrationEvent(
    Guid Id,
    string Name,
    string Icon,
    string Description,
    string Label,
    string IconStyle,
    string IconClass) : IntegrationEvent;
