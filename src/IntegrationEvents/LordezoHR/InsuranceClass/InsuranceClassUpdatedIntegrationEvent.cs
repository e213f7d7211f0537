/*
 * Carries Id, Name and Code in a positional record; only its type and EventName string set it
 * apart from its siblings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.InsuranceClass;
[EventName("LordezoHR.InsuranceClassUpdatedIntegrationEvent")]
public record InsuranceClassUpdatedIntegrationEvent(Guid Id, string Name, string Code) : IntegrationEvent;
