/*
 * Same four fields as the created and updated subcategory events; only its type and event name
 * differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.SubCategorys;

[EventName("HelpDesk.SubCategorysDeletedIntegrationEvent")]
public record SubCategorysDeletedIntegrationEvent(string Id, string Name, string Description, string CategoryId)
    : IntegrationEvent;
