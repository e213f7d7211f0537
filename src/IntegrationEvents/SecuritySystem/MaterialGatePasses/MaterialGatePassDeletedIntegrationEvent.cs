/*
 * Defines the payload for a deleted material gate pass as a positional record derived from
 * IntegrationEvent, carrying the pass's requester, transport, return, signature, organisation and
 * approval fields.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.MaterialGatePasses;

/// <summary>
/// Positional parameters become init-only properties and fix the constructor's argument order, so
/// reordering them changes every positional construction of this event.
/// </summary>
[EventName("SecuritySystem.MaterialGatePassDeletedIntegrationEvent")]
public record MaterialGatePassDeletedIntegrationEvent(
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
