/*
 * Sends a proposed purchase order's id, new status and line items as one event-bus message, tagged
 * with the event name in the attribute.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations.Enums;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SuppliersPortal.ProposedPOs;

[EventName("SuppliersPortal.ChangedStateProposedPOWithLinesIntegrationEvent")]
public record ChangedStateProposedPOWithLinesIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// Defaults to SupplierPortal whenever the sender leaves it unset.
    /// </summary>
    public EnumOrderModule SourceModule { get; set; } = EnumOrderModule.SupplierPortal;
    public string Id { get; set; }
    public ProposedPOStatus Status { get; set; }
    /// <summary>
    /// Has no initializer, so it stays null unless the sender assigns a list.
    /// </summary>
    public List<ProposedPOLineDto> Items { get; set; }
};
