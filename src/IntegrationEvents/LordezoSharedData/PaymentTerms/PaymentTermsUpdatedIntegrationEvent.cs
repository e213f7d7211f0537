using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.PaymentTerms;

/// <summary>
/// Resolves to "LordezoSharedData.PaymentTermsUpdatedIntegrationEvent"; renaming the record or
/// namespace segment changes the published bus name.
/// </summary>
[EventName($"{nameof(LordezoSharedData)}.{nameof(PaymentTermsUpdatedIntegrationEvent)}")]
public record PaymentTermsUpdatedIntegrationEvent(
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
