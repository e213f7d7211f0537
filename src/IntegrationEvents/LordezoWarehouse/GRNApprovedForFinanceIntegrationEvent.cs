/*
 * Wraps GRNApprovedForFinanceDTO lines in an integration event published under a fixed name.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse;

[EventName("LordezoWarehouse.GRNApprovedForFinanceIntegrationEvent")]
public record GRNApprovedForFinanceIntegrationEvent : IntegrationEvent
{
    public List<GRNApprovedForFinanceDTO> Lines { get; set; }

    public GRNApprovedForFinanceIntegrationEvent(List<GRNApprovedForFinanceDTO> lines)
    {
        // Keeps the caller's list itself, not a copy.
        Lines = lines;
    }
}
