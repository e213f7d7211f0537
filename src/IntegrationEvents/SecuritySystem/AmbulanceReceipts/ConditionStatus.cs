/*
 * Two-state condition; GOOD is zero and so the default.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.AmbulanceReceipts;

public enum ConditionStatus
{
    GOOD,
    DAMAGED
}
