/*
 * Defines a record carrying a company's details, a set of boolean module flags, an introduction
 * date and free-form custom fields, derived from the event bus IntegrationEvent type.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.Company;

/// <summary>
/// Record equality compares CustomFields by Dictionary reference rather than by contents, so two
/// otherwise identical events with separate dictionaries are unequal.
/// </summary>
[EventName("MasterTenant.CompanyUpdatedIntegrationEvent")]
public record CompanyUpdatedIntegrationEvent(
    Guid Id,
    string Name,
    string AdderessCode,
    int CompanyNumber,
    string CountryId,
    string CityId,
    string Language,
    string TaxNumberOfOwnCompany,
    string Description,
    bool Financials,
    bool FreightManagement,
    bool Project,
    bool WarehouseManagement,
    bool EnterprisePlanning,
    bool Service,
    bool CentralInvoicing,
    bool OrderManagement,
    bool Manufacturing,
    bool ProjectControl,
    bool ProductConfigurator,
    bool People,
    bool InforSCMPlanner,
    bool InforSCMScheduler,
    bool Tax,
    bool SubcontractingWithMaterialFlow,
    bool DemandPegging,
    DateTime IntroductionDate,
    Dictionary<string, string> CustomFields) : IntegrationEvent;
