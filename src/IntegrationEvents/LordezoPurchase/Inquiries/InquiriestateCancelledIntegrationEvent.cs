/*
 * Declares a positional record event, named for cancellation, that pairs the inquiry (exposed as
 * Order) with its items and inherits everything else from IntegrationEvent.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiries;

/// <summary>
/// The event name and the AI agent registration use one identical string; keep them in step.
/// </summary>
[EventName("Garbedex.Sales.InquiriestateCancelledIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.InquiriestateCancelledIntegrationEvent")]
public record InquiriestateCancelledIntegrationEvent
(AbstractionPurchaseInquiry Order, List<AbstractionIPurchaseInquiryItem> Items) :
    IntegrationEvent;
