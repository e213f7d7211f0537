/*
 * Two mutable record payloads, both implementing IDomainEvent, carry one request to send mail. The
 * first names its recipient by user id, the second by an explicit address. Both share optional
 * config, template, copy lists, body and attachment fields.
 */
using BuildingBlocks.Core.Event;
using MediatR;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MailService.SendMail;

public record RequestForSendMailCreatedUsingUserIdDomainEvent : IDomainEvent
{
    public RequestForSendMailCreatedUsingUserIdDomainEvent()
    {
        // An unset user id reads as an empty string rather than null.
        UserId = string.Empty;
    }

    public Guid? ConfigId { get; set; }
    public string UserId { get; set; }
    public List<MailRecipientV1>? CcRecipients { get; set; }
    public List<MailRecipientV1>? BccRecipients { get; set; }
    public Guid? TempletId { get; set; }
    public string? Subject { get; set; } = default!;
    public string? Content { get; set; } = default!;
    public Dictionary<string, string>? dynamicData { get; set; } = default!;
    public List<string>? Attachments { get; set; }
}

public record RequestForSendMailCreatedDomainEvent : IDomainEvent
{
    public RequestForSendMailCreatedDomainEvent()
    {
        // Callers must still set ToAddress in an object initializer because it is required; this
        // assignment only satisfies null-state analysis.
        ToAddress = default!;
    }

    public Guid? ConfigId { get; set; } 
    public string? ToName { get; set; }
    public required string ToAddress { get; set; }
    public List<MailRecipientV1>? CcRecipients { get; set; }
    public List<MailRecipientV1>? BccRecipients { get; set; }
    public Guid? TempletId { get; set; }
    public string? Subject { get; set; } = default!;
    public string? Content { get; set; } = default!;
    /// <summary>
    /// The default! initializer leaves this null.
    /// </summary>
    public Dictionary<string, string>? dynamicData { get; set; } = default!;
    public List<string>? Attachments { get; set; }
}
