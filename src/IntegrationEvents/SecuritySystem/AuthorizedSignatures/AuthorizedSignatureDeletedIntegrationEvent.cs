using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AuthorizedSignatures;

/// <summary>
/// Employee AuthorizedSignature Master record Deleted IntegrationEvent
/// </summary>
[EventName("SecuritySystem.AuthorizedSignatureDeletedIntegrationEvent")]
public record AuthorizedSignatureDeletedIntegrationEvent(Guid Id, Guid EmployeeId, string Ext, string Mobile, string Signature, string Remarks,
		bool MaterialAuthorize, bool GatePassAuthorize, string BUId, string GroupID, string EmployeeCompanyId, string FromDepId, string ToDepId) : IntegrationEvent;
