/*
 * Immutable integration event for a created sponsor, carrying its identifiers, two descriptions,
 * signer Guid and logo, stamp, footer and signature strings, under a fixed event name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Sponsor;

[EventName("LordezoHR.SponsorCreatedIntegrationEvent")]
public record SponsorCreatedIntegrationEvent(Guid Id, string Code, string Description, string SecondLangDescription, string SponsorID, string PayTypeInfoId, Guid Signer, string Logo, string Stamp, string Footer, string Signature) : IntegrationEvent;
