/*
 * Carries the full contents of a deleted ambulance receipt as an integration event on the event
 * bus, by deriving from IntegrationEvent. It holds the current shift's handover data: KM, receipt
 * time and shift, supervisor IDs and dates, comment, attachments, and one ConditionStatus per
 * inspected item. Each item has a nullable Next-prefixed counterpart, along with the next KM,
 * time, shift, comment and attachments, so the event can be built without the next shift's part.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AmbulanceReceipts;

/// <summary>
/// EventName sets the name string for this event on the bus instead of the CLR type name, so
/// renaming or moving the record doesn't change that name, but editing the string does. The record
/// is positional, so callers pass every value in declaration order, and inserting a parameter
/// shifts all later arguments. Record equality compares Attachments and NextAttachments by list
/// reference, not by contents. KM and the receipt times are plain strings, so nothing here checks
/// their format.
/// </summary>
[EventName("SecuritySystem.AmbulanceReceiptDeletedIntegrationEvent")]
public record AmbulanceReceiptDeletedIntegrationEvent(
    Guid Id,
    Guid AmbulanceId,
    string KM,
    string ReceiptTime,
    string ReceiptShift,
    string CurrentShift,
    Guid CurrentShiftSupervisorId,
    DateTime CurrentShiftDate,
    string NextShift,
    Guid NextShiftSupervisorId,
    DateTime NextShiftDate,
    string Comment,
    List<string> Attachments,
    ConditionStatus InteriorMirrorStatus,
    ConditionStatus RightSideMirrorStatus,
    ConditionStatus LeftSideMirrorStatus,
    ConditionStatus TiresAndSpareStatus,
    ConditionStatus ToolsSpannersStatus,
    ConditionStatus BeaconLightStatus,
    ConditionStatus RadiatorWaterStatus,
    ConditionStatus AirConditionStatus,
    ConditionStatus ManualBreakStatus,
    ConditionStatus RightSidDoorStatus,
    ConditionStatus LeftSideDoorStatus,
    ConditionStatus BacklightsAndSignalsStatus,
    ConditionStatus WindshieldStatus,
    ConditionStatus EngineOilStatus,
    ConditionStatus LockDoorsStatus,
    ConditionStatus FrontAndRearWindshieldWipersStatus,
    ConditionStatus SeatBeltsStatus,
    ConditionStatus CleanInteriorAndExteriorStatus,
    ConditionStatus FireExtinguisherStatus,
    ConditionStatus
        AmbulanceStretcherStatus,
    ConditionStatus StretcherChairStatus,
    ConditionStatus FuelStatus,
    ConditionStatus OxygenCylinderStatus,
    ConditionStatus FirstAidBoxStatus,
    string? NextKM,
    string? NextReceiptTime,
    string? NextReceiptShift,
    string? NextComment,
    List<string>? NextAttachments,
    ConditionStatus? NextInteriorMirrorStatus,
    ConditionStatus? NextRightSideMirrorStatus,
    ConditionStatus? NextLeftSideMirrorStatus,
    ConditionStatus? NextTiresAndSpareStatus,
    ConditionStatus? NextToolsSpannersStatus,
    ConditionStatus? NextBeaconLightStatus,
    ConditionStatus? NextRadiatorWaterStatus,
    ConditionStatus? NextAirConditionStatus,
    ConditionStatus? NextManualBreakStatus,
    ConditionStatus? NextRightSidDoorStatus,
    ConditionStatus? NextLeftSideDoorStatus,
    ConditionStatus?
        NextBacklightsAndSignalsStatus,
    ConditionStatus? NextWindshieldStatus,
    ConditionStatus? NextEngineOilStatus,
    ConditionStatus? NextLockDoorsStatus,
    ConditionStatus? NextFrontAndRearWindshieldWipersStatus,
    ConditionStatus? NextSeatBeltsStatus,
    ConditionStatus? NextCleanInteriorAndExteriorStatus,
    ConditionStatus? NextFireExtinguisherStatus,
    ConditionStatus? NextAmbulanceStretcherStatus,
    ConditionStatus? NextStretcherChairStatus,
    ConditionStatus? NextFuelStatus,
    ConditionStatus? NextOxygenCylinderStatus,
    ConditionStatus? NextFirstAidBoxStatus
) : IntegrationEvent;
