/*
 * Positional-record integration event, routed by the bus name in its attribute, whose only payload
 * is an EGS serial number.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoZatcaIntegration;

[EventName("LordezoZatcaIntegration.ActiveOnboardingEGSUnitStartedIntegrationEvent")]
public record ActiveOnboardingEGSUnitStartedIntegrationEvent(string EGSSerialNumber) : IntegrationEvent;
