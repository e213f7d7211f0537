/*
 * Defines an immutable record published on the event bus when a reference activity is deleted,
 * carrying the activity's values under a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ReferenceActivity;



/// <summary>
/// The positional fields match ReferenceActivityUpdatedIntegrationEvent one for one, so both events
/// can be filled from the same activity values.
/// </summary>
[EventName("LordezoServices.ReferenceActivityDeletedIntegrationEvent")]
public record ReferenceActivityDeletedIntegrationEvent(Guid Id, string t_cact, string t_desc, string t_actg, string ActivityGroup, DateTime? EffectiveFrom, DateTime? t_extm, double t_durn, double TimeFraction, string t_cutm, string ClusterCode, string InstallationGroupDescription, string t_item, string itemName)
: IntegrationEvent;
