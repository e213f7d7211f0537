/*
 * Declares an immutable record event, named for closing, holding the inquiry as Order and its list
 * of items, derived from IntegrationEvent.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiries;

/// <summary>
/// Both attribute strings are the same literal and must change together.
/// </summary>
[EventName("Garbedex.Sales.InquiriestateClosedIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.InquiriestateClosedIntegrationEvent")]
public record InquiriestateClosedIntegrationEvent
(AbstractionPurchaseInquiry Order, List<AbstractionIPurchaseInquiryItem> Items) :
    IntegrationEvent;
