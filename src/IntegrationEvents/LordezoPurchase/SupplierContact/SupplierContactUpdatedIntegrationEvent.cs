/*
 * Carries an updated supplier contact's complete field values, keyed by Id, as an IntegrationEvent
 * record.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.SupplierContact;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

/// <summary>
/// As a positional record, its properties are init-only and equality is by value rather than by
/// reference.
/// </summary>
[EventName("LordezoPurchase.SupplierContactUpdatedIntegrationEvent")]
public record SupplierContactUpdatedIntegrationEvent(
  Guid Id,
  Guid supplierId,
  string nickName,
  string firstName,
  string lastName,
  string email,
  string workNumber,
  string mobileNumber,
  bool isEnabled,
  string notes) : IntegrationEvent;
