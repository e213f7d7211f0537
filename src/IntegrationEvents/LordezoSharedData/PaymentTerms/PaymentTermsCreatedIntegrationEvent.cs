/*
 * Positional record describing a created payment term as an integration event; Amount and
 * NumberofDay are carried as strings, not numbers.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.PaymentTerms;

[EventName("LordezoSharedData.PaymentTermsCreatedIntegrationEvent")]
public record PaymentTermsCreatedIntegrationEvent(
    Guid Id,
    string Code,
    string Description,
    DateTime Date,
    bool Method,
    string Reference,
    string Amount,
    string NumberofDay,
    Guid BankId
) : IntegrationEvent;
