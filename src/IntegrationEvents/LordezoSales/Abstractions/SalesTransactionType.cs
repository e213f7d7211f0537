/*
 * Values start at 1, so a default zero matches no named member.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSales.Abstractions;
public enum SalesTransactionType
{
    NORMAL = 1,
    COLLECTION = 2,
    RETURN = 3
}
