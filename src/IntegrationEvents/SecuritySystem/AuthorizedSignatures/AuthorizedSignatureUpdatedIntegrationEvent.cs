/*
 * Event-bus message record carrying an authorized signature's updated details: employee contact
 * data, signature text, authorization flags and organizational references.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AuthorizedSignatures;

/// <summary>
/// Only Id and EmployeeId are Guids, while the business unit, group, company and department
/// references are strings. MaterialAuthorize and GatePassAuthorize are independent flags.
/// </summary>
[EventName("SecuritySystem.AuthorizedSignatureUpdatedIntegrationEvent")]
public record AuthorizedSignatureUpdatedIntegrationEvent(
    Guid Id,
    Guid EmployeeId,
    string Ext,
    string Mobile,
    string Signature,
    string Remarks,
    bool MaterialAuthorize,
    bool GatePassAuthorize,
    string BUId,
    string GroupID,
    string EmployeeCompanyId,
    string FromDepId,
    string ToDepId    
) : IntegrationEvent;
