/*
 * Describes an updated statment sheet as an IntegrationEvent record; its fields are set only
 * through the positional constructor or a with-expression.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.StatmentSheets;

/// <summary>
/// Only the literal EventName string sets this record apart from the created and deleted events.
/// </summary>
[EventName("SecuritySystem.StatmentSheetUpdatedIntegrationEvent")]
public record StatmentSheetUpdatedIntegrationEvent(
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
