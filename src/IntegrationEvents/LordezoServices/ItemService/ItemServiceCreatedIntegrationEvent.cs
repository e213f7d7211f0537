/*
 * Defines an immutable record, derived from IntegrationEvent, that describes a created item
 * service by its Guid and its coded, named, pricing and rate fields, all passed positionally.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ItemService;

/// <summary>
/// The name string given to EventName differs from the deleted event's only in its last word, which
/// keeps these two same-shaped records apart.
/// </summary>
[EventName("LordezoServices.ItemServiceCreatedIntegrationEvent")]
public record ItemServiceCreatedIntegrationEvent(Guid Id,
    string t_item,
    string itemName,
    string t_sear,
    string t_sigr,
    string SerializedItemGroup,
    string ServiceGroupCode,
    string ServiceItemGroup,
    string t_ccur,
    string Currency,
    string t_cups,
    string Unit,
    decimal t_pris,
    string t_seri,
    int RatePerDay,
    string t_peru) : IntegrationEvent;
