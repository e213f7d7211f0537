using BuildingBlocks.Core.Event;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.UserManagements;

// This event represents a request to change the status of a user (e.g., enabling or disabling the account).
// It implements the IDomainEvent interface to integrate with the event-driven architecture using MediatR.
public record RequestForChangeUserStatusDomainEvent(string UserId, bool Enabled) : IDomainEvent; // Define a record for requesting a change in user status
