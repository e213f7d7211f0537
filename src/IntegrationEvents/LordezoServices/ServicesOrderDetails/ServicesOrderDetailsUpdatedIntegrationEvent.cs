/*
 * Positional record that carries an updated services order detail line, with the same seven fields
 * as the deleted-detail event, including its status and string start and finish times.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using Mapster;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderDetails;

[EventNameAttribute("LordezoServices.ServicesOrderDetailsUpdatedIntegrationEvent")]
public record ServicesOrderDetailsUpdatedIntegrationEvent(
     System.Guid Id,
     int LineNumber,
     string ServiceEngineer,
     string Activity,
     string Status,
     string ActualStartTime,
     string ActualFinishTime) : IntegrationEvent;
