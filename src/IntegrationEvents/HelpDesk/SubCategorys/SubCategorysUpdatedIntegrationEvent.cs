/*
 * Record carrying a subcategory's updated fields; its attribute string tells it apart from the
 * created and deleted events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.SubCategorys;

[EventName("HelpDesk.SubCategorysUpdatedIntegrationEvent")]
public record SubCategorysUpdatedIntegrationEvent(string Id, string Name, string Description, string CategoryId)
    : IntegrationEvent;
