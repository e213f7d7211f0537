/*
 * Integration event for an updated sponsor, under its own fixed event name; its positional
 * parameters match the create and delete records field for field and in the same order.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Sponsor;

[EventName("LordezoHR.SponsorUpdatedIntegrationEvent")]
public record SponsorUpdatedIntegrationEvent(Guid Id, string Code, string Description, string SecondLangDescription, string SponsorID, string PayTypeInfoId, Guid Signer, string Logo, string Stamp, string Footer, string Signature) : IntegrationEvent;
