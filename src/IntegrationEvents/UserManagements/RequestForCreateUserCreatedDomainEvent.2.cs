using BuildingBlocks.Core.Event;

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
    string FirstName,
    string LastName,
    Dictionary<string, List<string>> Attributes
    ) : IDomainEvent
{
    /// <summary>
    /// use for email/sms
    /// </summary>
    public string RoleName { get; set; }
}
