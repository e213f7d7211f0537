/*
 * It has the same eight positional fields, and as a record it compares by value across all of
 * them.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.DeliveryTerms;

/// <summary>
/// nameof ties this string to the record's name, so renaming the record changes it.
/// </summary>
[EventName("LordezoSharedData." + nameof(DeliveryTermsUpdatedIntegrationEvent))]
public record DeliveryTermsUpdatedIntegrationEvent(
      Guid Id
    , string Code
    , string Description
    , bool Custom
    , bool Freight
    , bool Clearing
    , bool Labor
    , bool Other) : IntegrationEvent;
