/*
 * Declares an immutable positional record for deleted HelpDesk domains. It carries the full field
 * set: string identifiers and costs, int hours and percentage, and DateOnly schedule dates.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Domains;

/// <summary>
/// nameof is evaluated at compile time, so the name becomes
/// "HelpDesk.DomainsDeletedIntegrationEvent" and changes if the record is renamed.
/// </summary>
[EventName("HelpDesk." + nameof(DomainsDeletedIntegrationEvent))]
public record DomainsDeletedIntegrationEvent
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
