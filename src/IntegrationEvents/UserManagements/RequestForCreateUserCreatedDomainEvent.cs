using BuildingBlocks.Core.Event;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.UserManagements;

/// <summary>
/// Sending for accept/deny request
/// </summary>
public record RequestForCreateUserCreatedDomainEvent(
    string Id, 
    string Username, 
    string Email,
    List<string> Groups, 
    bool Enabled, 
    string? FirstName, 
    string? LastName,
    Dictionary<string, List<string>>? Attributes) : IDomainEvent
{
    /// <summary>
    /// use for email/sms
    /// Set after construction; default! only silences the null warning, so it starts null.
    /// </summary>
    public string RoleName { get; set; } = default!;
};
