/*
 * Immutable positional record that announces a newly created services order activity as an
 * integration event, carrying its line, reference activity, duration, serial number and item.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using Mapster;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderActivities;

[EventNameAttribute("LordezoServices.ServicesOrderActivitiesCreatedIntegrationEvent")]
public record ServicesOrderActivitiesCreatedIntegrationEvent(
     System.Guid Id,
     int Line,
     string ReferenceActivity,
     string ActivityDuration,
     string SerialNumber,
     string Item) : IntegrationEvent;
