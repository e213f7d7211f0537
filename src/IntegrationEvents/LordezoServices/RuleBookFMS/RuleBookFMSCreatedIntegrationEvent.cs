/*
 * Declares a positional record deriving from IntegrationEvent that carries a created rule book
 * entry's fields: a Guid, fourteen strings and two nullable DateTime values. Being a record, it
 * gets init-only properties and value-based equality.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.RuleBookFMS;

/// <summary>
/// This name string differs from the deleted event's only in its last word, so both event types can
/// carry the same field set.
/// </summary>
[EventName("LordezoServices.RuleBookFMSCreatedIntegrationEvent")]
public record RuleBookFMSCreatedIntegrationEvent(
    Guid Id,
    string t_guid,
    string PreventiveMaintenanceScenarioCode,
    string PreventiveMaintenanceScenario,
    string CustomerServiceGroupCode,
    string ServiceItemGroup,
    string t_sigr,
    string SerializedItemGroup,
    string t_cusc,
    string ClientSite,
    string InstallationGroup,
    string t_item,
    string Item,
    string t_sern,
    DateTime? t_effd,
    DateTime? t_expd) : IntegrationEvent;
