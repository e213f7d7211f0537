/*
 * Positional record that carries Urway payment and customer fields as an IntegrationEvent; every
 * field, including the amount, is a string.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.PaymentManagement.UrwayPayment;

[EventName("PaymentManagement.UrwayPaymentCreatedIntegrationEvent")]
public record UrwayPaymentCreatedIntegrationEvent(
	string FirstName,
	string LastName,
	string TargetUrl,
	string CustomerEmail,
	string PayId,
	string Currency,
	string Country,
	string Amount,
	string Udf1,
	string Udf2,
	string Udf3,
	string Udf4,
	string Udf5
) : IntegrationEvent;
