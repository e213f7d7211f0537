/*
 * Reporting status defaults to NotReportedYet at zero; the environment enum defaults to
 * Production.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoAccountReceivable;

public enum EnumReportingStatus
{
    NotReportedYet,
    ReportingFailed,
    Reported
}

public enum ZatcaEnvironmentTypeEnum
{
    Production,
    Simulation,
}
