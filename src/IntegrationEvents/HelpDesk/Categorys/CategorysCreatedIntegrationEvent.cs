/*
 * Integration event for a new category, carrying its id, name and description as strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Categorys
{
    /// <summary>
    /// The positional parameters become init-only properties, so the values are fixed once the
    /// event is constructed.
    /// </summary>
    [EventName("HelpDesk.CategorysCreatedIntegrationEvent")]
    public record CategorysCreatedIntegrationEvent(
        string Id,
        string Name,
        string Description
    ) : IntegrationEvent;

}
