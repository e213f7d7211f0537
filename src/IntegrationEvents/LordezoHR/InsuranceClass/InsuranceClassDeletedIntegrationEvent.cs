/*
 * Positional record holding an Id, Name and Code, with the same shape as its created and updated
 * counterparts.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.InsuranceClass;
[EventName("LordezoHR.InsuranceClassDeletedIntegrationEvent")]
public record InsuranceClassDeletedIntegrationEvent(Guid Id, string Name, string Code) : IntegrationEvent;
