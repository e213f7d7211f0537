/*
 * Defines a second inquiry message with the same Order and Items shape as the approved one. Only
 * the strings given to its attributes tell the two apart.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents._Attr;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiries;

/// <summary>
/// These strings must differ from the approved event's strings, or both records would carry one
/// name.
/// </summary>
[AiAgentIntegrationEvent("Garbedex.Sales.InquiriestateChangedIntegrationEvent")]
[EventName("Garbedex.Sales.InquiriestateChangedIntegrationEvent")]
public record InquiriestateChangedIntegrationEvent(
    AbstractionPurchaseInquiry Order,
    List<AbstractionIPurchaseInquiryItem> Items
) : IntegrationEvent;
