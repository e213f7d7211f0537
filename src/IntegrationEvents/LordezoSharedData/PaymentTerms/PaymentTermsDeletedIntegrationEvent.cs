/*
 * Positional record describing a deleted payment term with the same fields as the created event,
 * so the full state travels with the deletion.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.PaymentTerms;

[EventName("LordezoSharedData.PaymentTermsDeletedIntegrationEvent")]
public record PaymentTermsDeletedIntegrationEvent(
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
