/*
 * Message announcing a changed tenant with the create event's seven fields but no Logo or
 * CustomFields; its event name uses the AppTenantsManagements prefix.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoTenants;

[EventName("AppTenantsManagements.TenantUpdatedIntegrationEvent")]
public record TenantUpdatedIntegrationEvent(
    string Id,
    string Identifier,
    string Name,
    string OpenIdConnectAuthority,
    string OpenIdConnectClientId,
    string OpenIdConnectClientSecret,
    string ChallengeScheme)
    : IntegrationEvent;
