/*
 * Carries the updated values of one material gate pass item, linked to its parent pass by
 * MaterialGatePassId, as an immutable record derived from IntegrationEvent and tagged with a fixed
 * event name string. The constructor and Deconstruct list the same seven values in the same order.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.MaterialGatePassItems;

[EventName("SecuritySystem.MaterialGatePassItemUpdatedIntegrationEvent")]
public record MaterialGatePassItemUpdatedIntegrationEvent : IntegrationEvent
{
    public Guid Id { get; init; }
    public string ItemName { get; init; }
    /// <summary>
    /// Not range-checked, so zero or negative quantities are carried as given.
    /// </summary>
    public int Quantity { get; init; }
    public string Unit { get; init; }
    public string ItemDetails { get; init; }
    public string Remarks { get; init; }
    public Guid MaterialGatePassId { get; init; }

    public MaterialGatePassItemUpdatedIntegrationEvent(Guid Id, string ItemName, int Quantity, string Unit,
        string ItemDetails, string Remarks, Guid MaterialGatePassId)
    {
        // Each parameter shares its property's name, so the this. prefix is what makes the line
        // assign the property; without it the parameter would be assigned to itself and the
        // property would keep its default.
        this.Id = Id;
        this.ItemName = ItemName;
        this.Quantity = Quantity;
        this.Unit = Unit;
        this.ItemDetails = ItemDetails;
        this.Remarks = Remarks;
        this.MaterialGatePassId = MaterialGatePassId;
    }

    public void Deconstruct(out Guid Id, out string ItemName, out int Quantity, out string Unit,
        out string ItemDetails, out string Remarks, out Guid MaterialGatePassId)
    {
        Id = this.Id;
        ItemName = this.ItemName;
        Quantity = this.Quantity;
        Unit = this.Unit;
        ItemDetails = this.ItemDetails;
        Remarks = this.Remarks;
        MaterialGatePassId = this.MaterialGatePassId;
    }
}
