/*
 * Integration event, named by its attribute, broadcasting e-invoice reporting settings as one
 * positional record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoAccountReceivable;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoZatcaIntegration;

[EventName("LordezoZatcaIntegration.ZatcaReportingSettingChangedIntegrationEvent")]
public record ZatcaReportingSettingChangedIntegrationEvent(bool IsZatcaIntegrationEnabled,
    long? StartIntegrationUtcDate,
    ZatcaEnvironmentTypeEnum ZatcaEnvironmentType,
    bool ReportSimplifiedEInvoiceDirectlyOnCreated,
    int SimplifiedEInvoiceExpiredAfterHours) : IntegrationEvent;
