/*
 * Carries an updated benefit's id, description, pay type, and debit and credit accounts, the same
 * fields as the deleted event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Benefit;

/// <summary>
/// The name differs from the deleted event's only in its verb.
/// </summary>
[EventName(name: "LordezoHR.BenefitUpdatedIntegrationEvent")]
public record BenefitUpdatedIntegrationEvent(
    Guid Id,
    string? Description,
    int PayType,
    string? DebitAccount,
    string? CreditAccount) : IntegrationEvent;
