/*
 * Declares an immutable positional record for updated HelpDesk domains. Its parameters match the
 * deleted event's in name, type and order, so both carry the same snapshot of a domain.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Domains;

/// <summary>
/// The name becomes "HelpDesk.DomainsUpdatedIntegrationEvent". Because nameof tracks the type name,
/// renaming the record changes this name too.
/// </summary>
[EventName("HelpDesk." + nameof(DomainsUpdatedIntegrationEvent))]
public record DomainsUpdatedIntegrationEvent
    (
        string Id,
        string Name,
        string Description,
        string Type,
        string RequesterId,
        string DeptartmentId,
        string SiteId,
        string PriorityId,
        string StatusId,
        int EstemateHours,
        int ActualHours,
        string EstemateCost,
        string ActualCost,
        int CompletetdPercentage,
        DateOnly SchaualStart,
        DateOnly SchaualEnd,
        DateOnly ActualStart,
        DateOnly ActualEnd,
        DateOnly ProjectEnd
    ) : IntegrationEvent;
