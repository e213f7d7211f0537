/*
 * Integration event for a changed category, carrying its id, name and description as strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Categorys
{
    /// <summary>
    /// It has the same fields as the created and deleted category events; only the type and event
    /// name differ.
    /// </summary>
    [EventName("HelpDesk.CategorysUpdatedIntegrationEvent")]
    public record CategorysUpdatedIntegrationEvent(
        string Id,
        string Name,
        string Description
    ) : IntegrationEvent;

}
