/*
 * A purchase order line record that adds no members to AbstractionOrderLineWithAmount.
 */
using BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoPurchase.Abstractions;

public record AbstractionPurchaseOrderItem : AbstractionOrderLineWithAmount;
