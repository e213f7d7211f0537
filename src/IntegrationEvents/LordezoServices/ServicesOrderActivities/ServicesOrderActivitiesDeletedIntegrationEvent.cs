/*
 * Positional record that announces a deleted services order activity; it carries the same six
 * fields as the created-activity event, describing the removed activity line.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using Mapster;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderActivities;

[EventNameAttribute("LordezoServices.ServicesOrderActivitiesDeletedIntegrationEvent")]
public record ServicesOrderActivitiesDeletedIntegrationEvent(
     System.Guid Id,
     int Line,
     string ReferenceActivity,
     string ActivityDuration,
     string SerialNumber,
     string Item) : IntegrationEvent;
