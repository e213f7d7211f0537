/*
 * Package deletion event; record equality compares CustomFields by dictionary reference, so equal
 * entries held in different dictionaries make two events unequal.
 */
using System;
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.PackagesInfo;

[EventName("LordezoModule.PackagesDeletedIntegrationEvent")]
public record PackagesDeletedIntegrationEvent(
    Guid Id,
    string Name,
    string Description,
    string PlatformName,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
