/*
 * Defines the message for an approved purchase inquiry. It is a positional record deriving from
 * IntegrationEvent, with the inquiry header in Order and its lines in Items.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiries;


/// <summary>
/// Both attributes receive the same string. Record equality compares Items by reference, not by the
/// list's contents.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.InquiriestateApprovedIntegrationEvent")]
[EventName("Garbedex.Sales.InquiriestateApprovedIntegrationEvent")]
public record InquiriestateApprovedIntegrationEvent(
    AbstractionPurchaseInquiry Order,
    List<AbstractionIPurchaseInquiryItem> Items
) : IntegrationEvent;
