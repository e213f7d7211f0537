/*
 * Declares an immutable positional record, derived from IntegrationEvent, that describes a created
 * unit conversion by unit identifiers, a numeric factor and string-keyed custom fields.
 */
using BuildingBlocks.EventBus.Attr;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse.UnitConvert
{
    /// <summary>
    /// Tags the record type with a fixed, prefixed name string.
    /// </summary>
    [EventName("LordezoWarehouse.UnitConvertCreatedIntegrationEvent")]
    public record UnitConvertCreatedIntegrationEvent(
        Guid Id,
        Guid UnitId,
        Guid ConvertTypeId,
        Guid ConvertUnitId,
        Guid? ConvertRecordId,
        double Factor,
        bool? IsEnabled,
        string? Notes,
        Dictionary<string,string> CustomFields
    ) : BuildingBlocks.EventBus.Events.IntegrationEvent;
}
