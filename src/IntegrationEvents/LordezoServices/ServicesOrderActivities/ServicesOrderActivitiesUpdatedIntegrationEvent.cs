/*
 * Declares an immutable event record for an updated service order activity line, keyed by a Guid
 * and an integer line number.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderActivities;

[EventName("LordezoServices.ServicesOrderActivitiesUpdatedIntegrationEvent")]
public record ServicesOrderActivitiesUpdatedIntegrationEvent(
    Guid Id,
    int Line,
    string ReferenceActivity,
    string ActivityDuration,
    string SerialNumber,
    string Item) : IntegrationEvent;
