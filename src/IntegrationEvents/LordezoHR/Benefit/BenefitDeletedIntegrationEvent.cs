/*
 * Carries a deleted benefit's id, description, pay type, and debit and credit accounts as an
 * integration event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Benefit;

/// <summary>
/// The event name is set through the attribute and prefixed with LordezoHR.
/// </summary>
[EventName(name: "LordezoHR.BenefitDeletedIntegrationEvent")]
public record BenefitDeletedIntegrationEvent(
    Guid Id,
    string? Description,
    int PayType,
    string? DebitAccount,
    string? CreditAccount) : IntegrationEvent;
