/*
 * Defines an immutable positional record that carries a created reference activity's codes,
 * descriptions, optional times and durations as an integration event, tagged with a fixed event
 * name string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ReferenceActivity;

/// <summary>
/// The event name is a string literal, so renaming the record type leaves the published name
/// unchanged.
/// </summary>
[EventName("LordezoServices.ReferenceActivityCreatedIntegrationEvent")]
public record ReferenceActivityCreatedIntegrationEvent(
    Guid Id,
    string t_cact,
    string t_desc,
    string t_actg,
    string ActivityGroup,
    DateTime? StartTime,
    DateTime? t_extm,
    double t_durn,
    double TimeFraction,
    string t_cutm,
    string ClusterCode,
    string InstallationGroupDescription,
    string t_item,
    string itemName
) : IntegrationEvent;
