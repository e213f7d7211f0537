/*
 * Positional record that carries an asset's id, name and description as an integration event under
 * a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Assests
{
    /// <summary>
    /// This string is the label attached to the event, and it stays the same even if the record
    /// type is renamed.
    /// </summary>
    [EventName("HelpDesk.AssestsCreatedIntegrationEvent")]
    public record AssestsCreatedIntegrationEvent(
        string Id,
        string Name,
        string Description
    ) : IntegrationEvent;

}
