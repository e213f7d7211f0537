/*
 * Defines the message for one newly created inquiry line: the item and its description, quantity,
 * unit, an optional required date and free-form custom fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Inquiry;

/// <summary>
/// This is a positional record, so each parameter becomes a property with exactly its casing.
/// Equality compares customFields by reference, so two events whose dictionaries hold the same
/// entries are still unequal.
/// </summary>
[EventName("LordezoPurchase.InquiryItemCreatedIntegrationEvent")]
public record InquiryItemCreatedIntegrationEvent(Guid Id,
                                                 Guid inquiryId,
                                                 string itemId,
                                                 string itemDesc,
                                                 long quantity,
                                                 string itemUnitId,
                                                 DateTime? expectedRequiredDate,
                                                 Dictionary<string, string> customFields) : IntegrationEvent;
