/*
 * Immutable positional record for a newly created service-order detail line; the actual start and
 * finish times are plain strings, not DateTime values.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrderDetails;

[EventName("LordezoServices.ServicesOrderDetailsCreatedIntegrationEvent")]
public record ServicesOrderDetailsCreatedIntegrationEvent(
    Guid Id,
    int LineNumber,
    string ServiceEngineer,
    string Activity,
    string Status,
    string ActualStartTime,
    string ActualFinishTime) : IntegrationEvent;
