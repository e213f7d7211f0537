/*
 * Carries the state of an updated control room content entry, with the same five fields and shape
 * as the deleted event; only the type and its event name string differ.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.ControlRoomContents;

[EventName("SecuritySystem.ControlRoomContentUpdatedIntegrationEvent")]
public record ControlRoomContentUpdatedIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// Quantity is taken as given, so zero or negative values are not rejected here, and null Name
    /// or Condition strings are stored unchanged.
    /// </summary>
    public ControlRoomContentUpdatedIntegrationEvent(Guid Id, string Name, int Quantity, string Condition, Guid DailyShiftId)
    {
        this.Id = Id;
        this.Name = Name;
        this.Quantity = Quantity;
        this.Condition = Condition;
        this.DailyShiftId = DailyShiftId;
    }

    public Guid Id { get; init; }
    public string Name { get; init; }
    public int Quantity { get; init; }
    public string Condition { get; init; }
    public Guid DailyShiftId { get; init; }

    public void Deconstruct(out Guid Id, out string Name, out int Quantity, out string Condition, out Guid DailyShiftId)
    {
        Id = this.Id;
        Name = this.Name;
        Quantity = this.Quantity;
        Condition = this.Condition;
        DailyShiftId = this.DailyShiftId;
    }
}
