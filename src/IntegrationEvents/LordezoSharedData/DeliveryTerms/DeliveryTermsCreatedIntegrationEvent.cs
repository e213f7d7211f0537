/*
 * Event record, derived from IntegrationEvent, carrying a delivery term's Id, code, description
 * and five boolean flags.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.DeliveryTerms;

/// <summary>
/// Renaming the record changes this nameof-built string.
/// </summary>
[EventName("LordezoSharedData." + nameof(DeliveryTermsCreatedIntegrationEvent))]
public record DeliveryTermsCreatedIntegrationEvent(
      Guid Id
    , string Code
    , string Description
    , bool Custom
    , bool Freight
    , bool Clearing
    , bool Labor
    , bool Other) : IntegrationEvent;
