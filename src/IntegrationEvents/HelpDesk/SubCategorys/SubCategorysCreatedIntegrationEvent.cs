/*
 * Positional record describing a created subcategory; CategoryId holds the parent category's
 * identifier as a string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.SubCategorys;

[EventName("HelpDesk.SubCategorysCreatedIntegrationEvent")]
public record SubCategorysCreatedIntegrationEvent(string Id, string Name, string Description, string CategoryId)
    : IntegrationEvent;
