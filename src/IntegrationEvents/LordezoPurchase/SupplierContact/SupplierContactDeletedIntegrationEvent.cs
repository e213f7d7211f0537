/*
 * Carries a deleted contact's full field set, not just its Id, as an immutable IntegrationEvent
 * record.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.SupplierContact;

using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

/// <summary>
/// The name string in the attribute is set separately from the C# type name, so renaming the type
/// leaves it unchanged.
/// </summary>
[EventName("LordezoPurchase.SupplierContactDeletedIntegrationEvent")]
public record SupplierContactDeletedIntegrationEvent(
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
