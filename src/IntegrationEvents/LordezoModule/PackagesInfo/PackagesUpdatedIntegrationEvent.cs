/*
 * Package update event with the same fields as the created and deleted package events, using Name
 * where the category events use Label.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.PackagesInfo;

[EventName("LordezoModule.PackagesUpdatedIntegrationEvent")]
public record PackagesUpdatedIntegrationEvent(
    Guid Id,
    string Name,
    string Description,
    string PlatformName,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
