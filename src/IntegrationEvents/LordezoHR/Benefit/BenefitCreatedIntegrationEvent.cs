/*
 * Positional record carrying a created benefit's id, description, integer pay type, and debit and
 * credit account strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Benefit;

[EventName("LordezoHR.BenefitCreatedIntegrationEvent")]
public record BenefitCreatedIntegrationEvent(
    Guid Id,
    string Description,
    int PayType,
    string DebitAccount,
    string CreditAccount) : IntegrationEvent;
