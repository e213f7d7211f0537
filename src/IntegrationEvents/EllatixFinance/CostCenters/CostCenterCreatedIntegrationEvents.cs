/*
 * Declares two cost center integration event records, one for creation and one for deletion, each
 * tagged with a fixed event name string and inheriting from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.CostCenters;

[EventName("HelpDesk.CostCenterCreatedIntegrationEvent")]
public record CostCenterCreatedIntegrationEvent(Guid Id, string CostCenterName, string SecondLangCostCenterName, string CostCenterNo, string FatherNo, Guid FatherId, bool IsMain, bool IsEnabled, string Notes, int BranchId) : IntegrationEvent;

/// <summary>
/// Carries the same fields as the created event, so a deletion sends the full cost center record
/// rather than only its Id.
/// </summary>
[EventName("HelpDesk.CostCenterDeletedIntegrationEvent")]
public record CostCenterDeletedIntegrationEvent(Guid Id, string CostCenterName, string SecondLangCostCenterName, string CostCenterNo, string FatherNo, Guid FatherId, bool IsMain, bool IsEnabled, string Notes, int BranchId) : IntegrationEvent;
