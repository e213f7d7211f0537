/*
 * Defines an immutable record published on the event bus when a reference activity is updated,
 * carrying the activity's values under a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;


namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ReferenceActivity;



/// <summary>
/// EffectiveFrom and t_extm are nullable, so an update can carry either date unset while the
/// duration values stay required.
/// </summary>
[EventName("LordezoServices.ReferenceActivityUpdatedIntegrationEvent")]
public record ReferenceActivityUpdatedIntegrationEvent(Guid Id, string t_cact, string t_desc, string t_actg, string ActivityGroup, DateTime? EffectiveFrom, DateTime? t_extm, double t_durn, double TimeFraction, string t_cutm, string ClusterCode, string InstallationGroupDescription, string t_item, string itemName)
: IntegrationEvent;
