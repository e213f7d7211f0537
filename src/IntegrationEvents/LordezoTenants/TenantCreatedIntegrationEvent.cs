/*
 * Message announcing a new tenant with its identifiers and OpenID Connect settings, including the
 * client secret.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoTenants;

[EventName("AppTenantsManagements.TenantCreatedIntegrationEvent")]
public record TenantCreatedIntegrationEvent(
    string Id,
    string Identifier,
    string Name,
    string OpenIdConnectAuthority,
    string OpenIdConnectClientId,
    string OpenIdConnectClientSecret,
    string ChallengeScheme)
    : IntegrationEvent
{
    /// <summary>
    /// Logo and CustomFields are outside the positional constructor, so they stay null unless
    /// assigned after construction.
    /// </summary>
    public string Logo { get; set; }
    public Dictionary<string, string> CustomFields { get; set; }
}
