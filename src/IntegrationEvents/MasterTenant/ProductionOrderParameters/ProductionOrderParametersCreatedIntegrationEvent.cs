/*
 * Defines an immutable message that carries a full set of production order parameter values as one
 * positional record, derived from the shared IntegrationEvent base type. Each constructor
 * parameter becomes an init-only property of the same name, so the type holds only data and no
 * behaviour. The settings are series codes, descriptions, device and layout names as strings,
 * numbering start and step values and counts as ints, and a long run of on/off switches as bools.
 * Values that have no fixed slot travel in the CustomFields dictionary as string key/value pairs.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.ProductionOrderParameters;

/// <summary>
/// The attribute attaches a fixed string literal to the type, so renaming the record leaves that
/// name unchanged. The constructor is positional, so adding, removing or reordering parameters
/// breaks every caller that builds the event by position. Record equality compares CustomFields by
/// reference, so two events with equal dictionary contents but separate dictionary instances are
/// not equal.
/// </summary>
[EventNameAttribute("MasterTenant.ProductionOrderParametersCreatedIntegrationEvent")]
public record ProductionOrderParametersCreatedIntegrationEvent(string Id, DateTime IntroductionDate, string Description,
    string NumberGroupInOrderGrouping, string ProductionOrderSeriesForEnterprisePlanning,
    string ProductionOrderSeriesForWarehousing, int InitialValueForRenumberingOperations,
    int StepSizeForRenumberingOperations, bool CopyRoutingTextToProductionOrder, bool AsBuiltStatusHandling,
    bool AutomaticUpdateProductionOrderStartDate, bool UpdateMethodWeekUtilization, bool UpdateMethodDayUtilization,
    int MaxNumberOfQueueTimeCompressionIterations, bool UpdateMethodForEstimatedHours,
    bool SplitHoursInSetupAndProduction, bool CalculationMethodRemainingProductionTime, bool UpdateMethodIOControl,
    int NumberOfPeriodsToGenerateIOData, bool IncludePartialCompletions, bool UseOfShopFloorWarehouses,
    bool IssueMaterialFromShopFloorWarehouseIfNoOperation, bool MoveAllocationToShopFloorWarehouse,
    bool AutomaticSelectAlternatives, bool SortingMethodComponents, bool ManualIssuing,
    bool UpdateMethodAllocatedAndIssuedQuantities, bool ReportingMethodForPreviousOperations,
    string LabelLayoutForPrintingLabels, bool BackflushingMethod, bool BackflushingWithoutWarehouseOrders,
    string LaborType, string DeviceForProcessingBackflushedHours, string DeviceForIssuingBackflushedMaterials,
    bool ProductionOrderReferenceOnSubassemblies, bool BlockOrderReleaseWhenRequisitionMandatory,
    string BlockingReasonForAutomaticBlocking, bool PrintOrderCoveringNote, bool PrintRoutingList,
    bool IncludeMicroroutingOnRoutingSheet, bool PrintOperationNote, bool PrintMaterialList,
    bool PrintMaterialIssueNote, bool PrintSubcontractingNote, bool PrintCheckList, bool PrintSawingList,
    bool PrintCollectiveSawingList, bool PrintCuttingList, bool PrintCollectiveCuttingList, bool PrintReceiptNote,
    bool PrintInspectionNote, bool PrintingProductionOrderDocumentsMandatory, bool EngineeringRevisionsActive,
    bool CopyDocumentLinksFromInstructions, bool FinancialTransactionsByWorkCenter, bool TransferWIPMethod,
    bool PostingMethodPriceVariancesToCalculationOffice, bool PostingMethodEfficiencyVariancesOnCalculationOffice,
    bool ProcessHoursUsing, bool CreateBackOrderForWarehousingTransferOrders,
    string ProductionOrderSeriesForOrderGrouping, string ProductionOrderSeriesForProductionOrders,
    bool TransferItemsWithoutProductionOrders, bool MomentOfCompletionPosting, bool AllowCorrectionOfPreviousOperations,
    bool CombineWarehouseOrdersEndItem, bool CheckMaterialShortagesAtRelease, bool UseReasonCodesForRejectedItems,
    bool AdjustPlannedReceiptForScrap, bool PostToInventoryWhenReportingOnLastOperation, bool LogProductionOrders,
    bool LogMaterials, bool LogOperationCosts, bool FreezeMaterialAndOperationPegs, bool AllowProductionOrderSplits,
    bool PrintOrderDocumentsAtOrderSplit, bool ReasonCodeForOrderSplit,
    bool SplitOrderWhenReportingRejectedQuantity, bool ActualMaterialCostsBreakdownForTransferPostings,
    bool UseActualValuationForSubassemblyReceiptPosting, bool UseActualValuationForWIPTransfers,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
