/*
 * Positional record that carries Stripe payment fields as an IntegrationEvent, with the amount
 * held as a long.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.PaymentManagement.StripePayment;

[EventName("PaymentManagement.StripePaymentCreatedIntegrationEvent")]
public record StripePaymentCreatedIntegrationEvent(
	string Id,
	string Description,
	string Currency,
	long Amount,
	string Status,
	string ReceiptUrl,
	Dictionary<string, string> Metadata
) : IntegrationEvent;
