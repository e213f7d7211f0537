/*
 * Defines a created statment sheet as an event-bus message: a positional record deriving from
 * IntegrationEvent and tagged with a fixed name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.StatmentSheets;

/// <summary>
/// The name is a literal string, so renaming the record does not change it; Day is declared
/// non-nullable.
/// </summary>
[EventName("SecuritySystem.StatmentSheetCreatedIntegrationEvent")]
public record StatmentSheetCreatedIntegrationEvent(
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
