/*
 * Defines the message that reports a newly created ambulance receipt, carried over the event bus
 * as an IntegrationEvent. The record pairs the current shift's handover (mileage, receipt time,
 * supervisor, date, comment, attachments and a condition status for each inspected item) with the
 * next shift's matching fields. Every current-shift status is required, while every next-shift
 * status is nullable, so the next shift's checklist can be left unset.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AmbulanceReceipts;

/// <summary>
/// The fixed event-name string is separate from the type name, so renaming the record leaves it
/// unchanged. The positional parameters become both the constructor signature and the properties,
/// so reordering or inserting one changes the constructor that every caller must match. Record
/// equality compares members by value, but the two List&lt;string&gt; members compare by reference,
/// so two events with identical attachment contents in different list instances are not equal.
/// </summary>
[EventName("SecuritySystem.AmbulanceReceiptCreatedIntegrationEvent")]
public record AmbulanceReceiptCreatedIntegrationEvent(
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
    ConditionStatus AmbulanceStretcherStatus,
    ConditionStatus StretcherChairStatus,
    ConditionStatus FuelStatus,
    ConditionStatus OxygenCylinderStatus,
    ConditionStatus FirstAidBoxStatus,
    string NextKM,
    string NextReceiptTime,
    string NextReceiptShift,
    string NextComment,
    List<string> NextAttachments,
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
    ConditionStatus? NextBacklightsAndSignalsStatus,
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
    ConditionStatus? NextFirstAidBoxStatus) : IntegrationEvent;
