/*
 * Declares a positional record that carries a deleted company's identity, location, language, tax
 * and description values, one flag for each listed module, its introduction date and a map of
 * custom string fields, and that derives from IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.Company;

/// <summary>
/// The positional parameters become the record's public init-only properties and constructor
/// arguments, so renaming or reordering them changes any code that builds or reads this event.
/// </summary>
[EventName("MasterTenant.CompanyDeletedIntegrationEvent")]
public record CompanyDeletedIntegrationEvent(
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
