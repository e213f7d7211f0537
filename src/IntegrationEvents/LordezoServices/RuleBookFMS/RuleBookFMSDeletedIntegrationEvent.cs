/*
 * Declares a positional record deriving from IntegrationEvent for a deleted rule book entry. Its
 * parameter list matches the created event field for field, so a consumer can read both the same
 * way.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.RuleBookFMS;

/// <summary>
/// The name string is fixed in the attribute, so renaming the C# record leaves the name it carries
/// unchanged.
/// </summary>
[EventName("LordezoServices.RuleBookFMSDeletedIntegrationEvent")]
public record RuleBookFMSDeletedIntegrationEvent(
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
