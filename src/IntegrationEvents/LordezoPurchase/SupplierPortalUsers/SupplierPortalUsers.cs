/*
 * Three immutable integration-event records describe a supplier portal user's creation, deletion
 * and update, each tagged with a fixed event name and carrying the same id, supplier, username,
 * email and enabled fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.SupplierPortalUsers;

[EventName("LordezoPurchase.SupplierPortalUserCreatedIntegrationEvent")]
public record SupplierPortalUserCreatedIntegrationEvent(Guid Id, Guid supplierId, string username, string email, bool? isEnabled)
    : IntegrationEvent;

[EventName("LordezoPurchase.SupplierPortalUserDeletedIntegrationEvent")]
public record SupplierPortalUserDeletedIntegrationEvent(Guid Id, Guid supplierId, string username, string email, bool isEnabled) 
    : IntegrationEvent;

[EventName("LordezoPurchase.SupplierPortalUserUpdatedIntegrationEvent")]
public record SupplierPortalUserUpdatedIntegrationEvent(Guid Id, Guid supplierId, string username, string email, bool? isEnabled)
    : IntegrationEvent;
