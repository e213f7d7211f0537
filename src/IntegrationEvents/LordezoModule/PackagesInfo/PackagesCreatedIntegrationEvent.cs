/*
 * Record, derived from IntegrationEvent, that describes a created package by its Id, name,
 * description, platform name and string-keyed custom field pairs.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.PackagesInfo;

[EventName("LordezoModule.PackagesCreatedIntegrationEvent")]
public record PackagesCreatedIntegrationEvent(
    Guid Id,
    string Name,
    string Description,
    string PlatformName,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
