/*
 * Event listing issue details under a production order number; both properties are required, so
 * every object initializer must set them.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoManufacturing;

[EventName($"LordezoManufacturing.{nameof(ProductionSubItemIssueCreatedIntegrationEvent)}")]
public record ProductionSubItemIssueCreatedIntegrationEvent:IntegrationEvent
{
    public required string ProductionOrderNo { get; set; }
    /// <summary>
    /// Required only forces assignment; the list may still be empty.
    /// </summary>
    public required List<IssueDetails> lstIssues { get; set; }
}
