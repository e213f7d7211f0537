/*
 * Defines an immutable integration-event record holding a services order's fields, all strings
 * except the Guid id.
 */
using BuildingBlocks.EventBus;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrders;

/// <summary>
/// Planned times are plain strings, so their format rests with whoever builds the event; the
/// lowercase id parameter yields a property named id.
/// </summary>
[EventName("LordezoServices.ServicesOrdersDeletedIntegrationEvent")]
public record ServicesOrdersDeletedIntegrationEvent(Guid id,string ServicesOrderPre,string CustomerOrder,string SoldtoBusinessPartner,string Contact,string InstallationGroup,string Item,string SerialNumber,string Description,string PlannedStartTime,string PlannedFinishTime,string Address) : IntegrationEvent;
