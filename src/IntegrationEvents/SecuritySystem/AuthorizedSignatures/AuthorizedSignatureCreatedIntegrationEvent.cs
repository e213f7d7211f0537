using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AuthorizedSignatures;

/// <summary>
/// Employee AuthorizedSignature Master record Created IntegrationEvent
/// </summary>
[EventName("SecuritySystem.AuthorizedSignatureCreatedIntegrationEvent")]
public record AuthorizedSignatureCreatedIntegrationEvent(Guid Id, Guid EmployeeId, string Ext, string Mobile, string Signature, string Remarks, bool MaterialAuthorize, bool GatePassAuthorize,
		string BUId, string GroupID, string EmployeeCompanyId, string FromDepId, string ToDepId) : IntegrationEvent;
