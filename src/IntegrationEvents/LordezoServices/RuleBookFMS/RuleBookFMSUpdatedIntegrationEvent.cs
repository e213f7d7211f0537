/*
 * Defines an immutable positional record that carries an updated rule book entry's scenario, item
 * group, cluster and item codes and descriptions, plus two optional dates, as an integration event
 * with a fixed name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.RuleBookFMS;

/// <summary>
/// The strings are declared non-nullable, while the two trailing DateTime values may be null, so
/// consumers must handle either date being absent.
/// </summary>
[EventName("LordezoServices.RuleBookFMSUpdatedIntegrationEvent")]
public record RuleBookFMSUpdatedIntegrationEvent(
    Guid Id,
    string t_guid,
    string PreventiveMaintenanceScenarioCode,
    string PreventiveMaintenanceScenario,
    string ServiceItemGroupCode,
    string ServiceItemGroup,
    string t_sigr,
    string SerializedItemGroup,
    string t_cusc,
    string ClusterCode,
    string InstallationGroup,
    string t_item,
    string Item,
    string t_sern,
    DateTime? t_effd,
    DateTime? t_expd
) : IntegrationEvent;
