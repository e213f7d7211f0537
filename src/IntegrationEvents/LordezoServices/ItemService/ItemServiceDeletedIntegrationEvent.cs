/*
 * Defines the deletion counterpart to the created event, with the same positional parameters in
 * the same order, so the same item values map onto both records.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ItemService;

/// <summary>
/// This name string must stay distinct from the created event's, because the two records share an
/// identical parameter list.
/// </summary>
[EventName("LordezoServices.ItemServiceDeletedIntegrationEvent")]
public record ItemServiceDeletedIntegrationEvent(Guid Id,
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
