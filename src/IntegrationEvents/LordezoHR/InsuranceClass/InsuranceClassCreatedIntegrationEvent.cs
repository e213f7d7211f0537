using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.InsuranceClass;
/// <summary>
/// The name carries a LordezoHR prefix and must stay unique across the event bus.
/// </summary>
[EventName("LordezoHR.InsuranceClassCreatedIntegrationEvent")]
public record InsuranceClassCreatedIntegrationEvent(Guid Id, string Name, string Code) : IntegrationEvent;
