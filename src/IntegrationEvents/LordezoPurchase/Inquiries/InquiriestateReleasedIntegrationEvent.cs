/*
 * Declares a release-named immutable event record that bundles the inquiry, as Order, with its
 * items and extends IntegrationEvent.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiries;

/// <summary>
/// The constructor stores the given list reference, so later changes to that list show through
/// Items.
/// </summary>
[EventName("Garbedex.Sales.InquiriestateReleasedIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.InquiriestateReleasedIntegrationEvent")]
public record InquiriestateReleasedIntegrationEvent
(AbstractionPurchaseInquiry Order, List<AbstractionIPurchaseInquiryItem> Items) :
    IntegrationEvent;
