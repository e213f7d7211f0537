/*
 * Immutable integration event record describing one cost center, including its names, numbers,
 * father fields and flags.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.EllatixFinance.CostCenters;

/// <summary>
/// As a positional record, every field is set through the constructor and compared by value.
/// </summary>
[EventName("HelpDesk.CostCenterUpdatedIntegrationEvent")]
public record CostCenterUpdatedIntegrationEvent(Guid Id, string CostCenterName, string SecondLangCostCenterName,
    string CostCenterNo
    , string FatherNo, Guid FatherId, bool IsMain, bool IsEnabled, string Notes, int BranchId) : IntegrationEvent;
