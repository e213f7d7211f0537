/*
 * Defines the payload for an updated material gate pass as a positional record derived from
 * IntegrationEvent, carrying the same fields, in the same order, as the deleted-pass event.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.MaterialGatePasses;

/// <summary>
/// The record gives value equality across all positional fields, and the EventName string must stay
/// distinct from the deleted-pass event's.
/// </summary>
[EventName("SecuritySystem.MaterialGatePassUpdatedIntegrationEvent")]
public record MaterialGatePassUpdatedIntegrationEvent(
    Guid Id,
    Guid RequesterId,
    string ReqMobileNo,
    string ReqExtensionNo,
    string TransportType,
    bool IsReturnBack,
    DateTime? ReturnDate,
    string ApproverSignature,
    Guid AuthorizedSignatureId,
    string DepartmentId,
    string CompanyId,
    string MaterialBUId,
    string ApprovalInstanceId,
    bool IsSubmitted
) : IntegrationEvent;
