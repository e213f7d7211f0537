/*
 * Declares a record that carries a newly created admin user's account data as an IntegrationEvent.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.UserManagements;

/// <summary>
/// Has the same fields as UserCreatedIntegrationEvent; only the type and its event name string
/// differ.
/// </summary>
[EventNameAttribute("UserManagements.AdminUserCreatedIntegrationEvent")]
public record AdminUserCreatedIntegrationEvent(
    string Id,
    string Username,
    string Email,
    List<string> Groups,
    bool Enabled,
    string FirstName,
    string LastName,
    Dictionary<string, List<string>> Attributes) : IntegrationEvent;
