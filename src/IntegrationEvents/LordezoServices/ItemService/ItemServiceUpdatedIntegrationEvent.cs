/*
 * Declares an integration event for an updated service item, carried entirely as positional record
 * parameters. It holds a Guid Id, a decimal t_pris, an int ReferencePeriodDays and string values
 * for all the remaining fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ItemService;

[EventName("LordezoServices.ItemServiceUpdatedIntegrationEvent")]
public record ItemServiceUpdatedIntegrationEvent(
    Guid Id, 
    string t_item, 
    string itemName, 
    string t_sear, 
    string t_sigr, 
    string SerializedItemGroup, 
    string ConsumerSerialGroup, 
    string ServiceItemGroup, 
    string t_ccur, 
    string Currency, 
    string t_cups, 
    string Unit, 
    decimal t_pris, 
    string t_seri, 
    int ReferencePeriodDays, 
    string t_peru) : IntegrationEvent;
