using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.JobTitle;

/// <summary>
/// Subscribers bind to this prefixed name, so it must stay distinct from the created and updated
/// events' names.
/// </summary>
[EventName("LordezoHR." + nameof(JobTitleRequirementsAndSkillsDeletedIntegrationEvent))]
public record JobTitleRequirementsAndSkillsDeletedIntegrationEvent(Guid Id, Guid JobTitleId, string itemId, string itemDesc, long quantity, string quantityUnitId, decimal price, string priceUnitId, decimal amount, string warehouseId, bool? isPercentageDiscount, double? discountValue, double? discountTotal, string vatCodeId, double? vatAmount, DateTime? expectedDeliveryDate, double? vatValue) : IntegrationEvent;
