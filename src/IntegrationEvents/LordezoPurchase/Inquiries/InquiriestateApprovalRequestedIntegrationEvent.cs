/*
 * Declares an immutable event record, named for an approval request, that carries a purchase
 * inquiry as Order plus its item list on top of the shared IntegrationEvent base.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiries;

/// <summary>
/// Both attributes repeat the same literal name, so renaming the event means changing both strings
/// together.
/// </summary>
[EventName("Garbedex.Sales.InquiriestateApprovalRequestedIntegrationEvent")]
[AiAgentIntegrationEvent("Garbedex.Sales.InquiriestateApprovalRequestedIntegrationEvent")]
public record InquiriestateApprovalRequestedIntegrationEvent
(AbstractionPurchaseInquiry Order, List<AbstractionIPurchaseInquiryItem> Items) :
    IntegrationEvent;
