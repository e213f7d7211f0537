/*
 * Immutable positional record carrying every field of a temporary personnel gate pass, derived
 * from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.TemporaryPersonnelGatePasses;

/// <summary>
/// The EventName string is what sets this apart from the deleted and updated events, whose fields
/// match this record one for one.
/// </summary>
[EventName("SecuritySystem.TemporaryPersonnelGatePassCreatedIntegrationEvent")]
public record TemporaryPersonnelGatePassCreatedIntegrationEvent(
    Guid Id,
    DateTime ValidFrom,
    DateTime ValidTo,
    string Workplace,
    string MobileNo,
    string VisitPurpose,
    string BUId,
    string Signature,
    Guid AuthorizedSignatureId,
    string ApprovalInstanceId,
    bool IsSubmitted) : IntegrationEvent;
