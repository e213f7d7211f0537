/*
 * Carries a created supplier contact's fields, linked to its supplier through supplierId, as an
 * IntegrationEvent record.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.SupplierContact;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

/// <summary>
/// isEnabled is bool? here, unlike in the updated and deleted events, so it may be null.
/// </summary>
[EventName("LordezoPurchase.SupplierContactCreatedIntegrationEvent")]
public record SupplierContactCreatedIntegrationEvent(
  Guid Id,
  Guid supplierId,
  string nickName,
  string firstName,
  string lastName,
  string email,
  string workNumber,
  string mobileNumber,
  bool? isEnabled,
  string notes) : IntegrationEvent;
