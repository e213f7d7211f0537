/*
 * Defines an immutable integration-event record with the same field list as the deleted-order
 * event.
 */
using BuildingBlocks.EventBus;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoServices.ServicesOrders;

/// <summary>
/// The property list matches the deleted-order record field for field, including the lowercase id
/// and string-typed planned times.
/// </summary>
[EventName("LordezoServices.ServicesOrdersUpdatedIntegrationEvent")]
public record ServicesOrdersUpdatedIntegrationEvent(Guid id,string ServicesOrderPre,string CustomerOrder,string SoldtoBusinessPartner,string Contact,string InstallationGroup,string Item,string SerialNumber,string Description,string PlannedStartTime,string PlannedFinishTime,string Address) : IntegrationEvent;
