/*
 * Integration event for a removed category, carrying its name and description as well as its id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Categorys
{
    /// <summary>
    /// This fixed event name tags the record apart from the created and updated category events.
    /// </summary>
    [EventName("HelpDesk.CategorysDeletedIntegrationEvent")]
    public record CategorysDeletedIntegrationEvent(
        string Id,
        string Name,
        string Description
    ) : IntegrationEvent;

}
