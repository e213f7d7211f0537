/*
 * Positional record for an updated team-events entry; dates and years of service are strings, and
 * this type enforces no format on them.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.RewardAndRecognition.TeamEvents;

[EventNameAttribute("CyvavoRewardAndRecognition.TeamEventsUpdatedIntegrationEvent")]
public record TeamEventsUpdatedIntegrationEvent(
    string Id,
    string EmployeeName,
    string Birthday,
    string WorkAnniversary,
    string YearOfService,
    string Nationalday) : IntegrationEvent;
