using System.Text.Json.Serialization;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Requisition;

/// <summary>
/// A simple record
/// </summary>
[EventName("LordezoPurchase.RequisitionDeletedIntegrationEvent")]
public record RequisitionDeletedIntegrationEvent(Guid Id, string? departmentId, string? requestNo, string? seriesId, string? series, DateTime  requestDate, string? currencyId, string? paymentTermsId, 
string? deliveryTermsId, string? buyerId, string? justification, string? reference, string? statusId, bool? sentToApprove, bool? isApproved, bool? isSubmitted, Dictionary<string,string>? customFields, decimal? requestTotalAmount):IntegrationEvent;
