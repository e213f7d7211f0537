/*
 * Immutable event record carrying a menu builder's updated name, description, label and icon
 * fields, keyed by its Guid Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoMenuBuilder.MenuBuilder;

[EventName("LordezoMenuBuilder.MenuBuilderUpdatedIntegrationEvent")]
public record MenuBuilderUpdatedIntegrationEvent(Guid Id, string Name, string Icon, string Description, string Label, string IconStyle, string IconClass)
    : IntegrationEvent;
