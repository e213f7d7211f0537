/*
 * Declares a confirmation-named event record whose two positional properties, Order and Items,
 * carry the inquiry and its lines over the IntegrationEvent base.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiries;

/// <summary>
/// Record equality compares Items by list reference, not by contents, because List does not
/// override Equals.
/// </summary>
[EventName("Garbedex.Sales.InquiriestateConfirmedIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.InquiriestateConfirmedIntegrationEvent")]
public record InquiriestateConfirmedIntegrationEvent
(AbstractionPurchaseInquiry Order, List<AbstractionIPurchaseInquiryItem> Items) :
    IntegrationEvent;
