/*
 * Declares a record that carries a newly created user's account data as an IntegrationEvent.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.UserManagements;

/// <summary>
/// Records compare by value, but the mutable Groups and Attributes collections are compared by
/// reference.
/// </summary>
[EventNameAttribute("UserManagements.UserCreatedIntegrationEvent")]
public record UserCreatedIntegrationEvent(
    string Id,
    string Username,
    string Email,
    List<string> Groups,
    bool Enabled,
    string FirstName,
    string LastName,
    Dictionary<string, List<string>> Attributes) : IntegrationEvent;
