/*
 * Carries a deleted statment sheet's full field set as an IntegrationEvent record, with the same
 * parameters as the created and updated events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.StatmentSheets;

/// <summary>
/// Record equality compares Attachments by list reference, so two events with equal list contents
/// differ unless they share the list.
/// </summary>
[EventName("SecuritySystem.StatmentSheetDeletedIntegrationEvent")]
public record StatmentSheetDeletedIntegrationEvent(
    Guid Id,
    string Day,
    string? StatmentType,
    string? Explantion,
    List<string>? Attachments,
    DateTime? StatmentDate,
    string? RequesterId,
    string? ApprovalInstanceId,
    bool IsSubmitted
) : IntegrationEvent;
