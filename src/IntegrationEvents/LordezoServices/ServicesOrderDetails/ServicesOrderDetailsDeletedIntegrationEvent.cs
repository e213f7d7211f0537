/*
 * Positional record that announces a deleted services order detail line; the actual start and
 * finish times are carried as strings, so this record does no date parsing or validation.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using Mapster;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderDetails;

[EventNameAttribute("LordezoServices.ServicesOrderDetailsDeletedIntegrationEvent")]
public record ServicesOrderDetailsDeletedIntegrationEvent(
     System.Guid Id,
     int LineNumber,
     string ServiceEngineer,
     string Activity,
     string Status,
     string ActualStartTime,
     string ActualFinishTime) : IntegrationEvent;
