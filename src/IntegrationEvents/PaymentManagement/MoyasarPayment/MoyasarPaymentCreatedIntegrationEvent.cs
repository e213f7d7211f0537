/*
 * Positional record that carries Moyasar payment fields as an IntegrationEvent, with an int amount
 * and a string-to-string metadata dictionary.
 */
using System.Collections.Generic;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.PaymentManagement.MoyasarPayment;

/// <summary>
/// Written with the full attribute name; C# resolves it to the same attribute the other events
/// apply as EventName.
/// </summary>
[EventNameAttribute("PaymentManagement.MoyasarPaymentCreatedIntegrationEvent")]
public record MoyasarPaymentCreatedIntegrationEvent(
	string Id,
	int Amount,
	string CallbackUrl,
	string Description,
	string Currency,
	string Type,
	string Status,
	string TransactionUrl,
	Dictionary<string, string> Metadata
) : IntegrationEvent;
