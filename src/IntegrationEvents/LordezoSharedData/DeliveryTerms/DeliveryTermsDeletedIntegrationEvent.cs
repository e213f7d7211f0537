/*
 * It carries the same eight fields as the created event, so a delete holds the term's full state,
 * not only its Id.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.DeliveryTerms;

/// <summary>
/// Renaming the record changes this string.
/// </summary>
[EventName("LordezoSharedData." + nameof(DeliveryTermsDeletedIntegrationEvent))]
public record DeliveryTermsDeletedIntegrationEvent(
      Guid Id
    , string Code
    , string Description
    , bool Custom
    , bool Freight
    , bool Clearing
    , bool Labor
    , bool Other) : IntegrationEvent;
