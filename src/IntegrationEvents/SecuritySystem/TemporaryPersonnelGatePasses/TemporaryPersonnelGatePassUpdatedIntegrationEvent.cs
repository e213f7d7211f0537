/*
 * Positional record for an updated temporary personnel gate pass, with the same eleven fields as
 * the created and deleted events, derived from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.TemporaryPersonnelGatePasses;

/// <summary>
/// Positional parameters become init-only properties, so a changed pass needs a new instance, for
/// example through a with expression.
/// </summary>
[EventName("SecuritySystem.TemporaryPersonnelGatePassUpdatedIntegrationEvent")]
public record TemporaryPersonnelGatePassUpdatedIntegrationEvent(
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
