/*
 * Positional record deriving from IntegrationEvent that carries an activity priority's fields on
 * deletion; Sort and Active are its only nullable parameters.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.StarterKits
{
    [EventName("StarterKits.ActivityPriorityDeletedIntegrationEvent")]
    public record ActivityPriorityDeletedIntegrationEvent(int Id,
  string Code,
  string Description,
  string ArabicDescription,
  int? Sort,
  bool? Active)
        : IntegrationEvent
    {
    }
}
