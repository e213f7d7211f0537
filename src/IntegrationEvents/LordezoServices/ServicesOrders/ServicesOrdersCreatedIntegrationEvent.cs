/*
 * Positional record that carries a newly created services order as event data: a Guid plus string
 * fields for the order, customer, item, serial number, planned times and address. The planned
 * times are plain strings, not DateTime values.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrders
{
    /// <summary>
    /// Fixed event name string, scoped under LordezoServices; the lowercase id parameter becomes a
    /// public property named id.
    /// </summary>
    [EventName("LordezoServices.ServicesOrdersCreatedIntegrationEvent")]
    public record ServicesOrdersCreatedIntegrationEvent(
        Guid id,
        string ServicesOrderPre,
        string CustomerOrder,
        string SoldtoBusinessPartner,
        string Contact,
        string InstallationGroup,
        string Item,
        string SerialNumber,
        string Description,
        string PlannedStartTime,
        string PlannedFinishTime,
        string Address

    ) : IntegrationEvent;
}
