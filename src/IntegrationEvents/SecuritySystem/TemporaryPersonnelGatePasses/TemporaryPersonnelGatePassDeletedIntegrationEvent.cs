/*
 * Positional record for a deleted temporary personnel gate pass that carries the whole pass, not
 * only its Id, and derives from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.TemporaryPersonnelGatePasses;

/// <summary>
/// As a record, it compares by value across these eleven fields and any members inherited from
/// IntegrationEvent.
/// </summary>
[EventName("SecuritySystem.TemporaryPersonnelGatePassDeletedIntegrationEvent")]
public record TemporaryPersonnelGatePassDeletedIntegrationEvent(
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
