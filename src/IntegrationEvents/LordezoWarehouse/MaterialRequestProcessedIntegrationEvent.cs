/*
 * Defines an event reporting processed quantities against a material request: a header with the
 * request IDs, a date and a closed flag, plus per-item rows, each tied back to its request item,
 * item and unit.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoWarehouse
{

    [EventName("LordezoWarehouse.MaterialRequestProcessedIntegrationEvent")]
    public record MaterialRequestProcessedIntegrationEvent : IntegrationEvent
    {
        public Guid Id { get; set; }
        public Guid MaterialRequestId { get; set; }
        public Guid? ManufacturingMaterialRequestId { get; set; }
        public DateTime TheDate { get; set; }
        public bool? IsClosed { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null unless the sender assigns it.
        /// </summary>
        public List<MaterialRequestItemProcessing> Items { get; set; }
    }


    public record MaterialRequestItemProcessing
    {
        public Guid Id { get; set; }
        public Guid MaterialRequestItemId { get; set; }
        public Guid? ManufacturingMaterialRequestItemId { get; set; }
        public Guid ItemId { get; set; }
        public Guid UnitId { get; set; }
        public double? ProcessedQty { get; set; }
    }




}
