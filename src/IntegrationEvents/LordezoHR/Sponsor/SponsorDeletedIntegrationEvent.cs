/*
 * Integration event for a deleted sponsor; it carries the same eleven fields as the create event,
 * so a consumer gets the whole sponsor record, not only its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Sponsor;

[EventName("LordezoHR.SponsorDeletedIntegrationEvent")]
public record SponsorDeletedIntegrationEvent(Guid Id, string Code, string Description, string SecondLangDescription, string SponsorID, string PayTypeInfoId, Guid Signer, string Logo, string Stamp, string Footer, string Signature) : IntegrationEvent;
