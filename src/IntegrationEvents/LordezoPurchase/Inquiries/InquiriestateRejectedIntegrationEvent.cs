/*
 * Declares a rejection-named record event carrying the inquiry as Order and its item list, built
 * on the shared IntegrationEvent type.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiries;

/// <summary>
/// The same literal name goes to both attributes, so edits to one must be copied to the other.
/// </summary>
[EventName("Garbedex.Sales.InquiriestateRejectedIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.InquiriestateRejectedIntegrationEvent")]
public record InquiriestateRejectedIntegrationEvent
(AbstractionPurchaseInquiry Order, List<AbstractionIPurchaseInquiryItem> Items) :
    IntegrationEvent;
