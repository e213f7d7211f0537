/*
 * Carries the details of a newly created company as an immutable record derived from
 * IntegrationEvent: identity, address and tax data, a set of boolean module switches, an
 * introduction date and free-form custom fields. The constructor copies each argument into a
 * matching init-only property, and Deconstruct hands the same values back out in the same order,
 * so construction and positional deconstruction stay symmetric. After construction, values can
 * only be replaced through object initializers or with-expressions, which produce a new instance.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.Company;

/// <summary>
/// The attribute tags this type with the text "MasterTenant.CompanyCreatedIntegrationEvent";
/// renaming the record leaves that text unchanged, and editing the text leaves the type name
/// unchanged.
/// </summary>
[EventName("MasterTenant.CompanyCreatedIntegrationEvent")]
public record CompanyCreatedIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// No argument is checked, so null strings or a null dictionary are stored as given. The
    /// parameter order here is the order Deconstruct mirrors, so adding a field means editing both
    /// lists at the same position.
    /// </summary>
    public CompanyCreatedIntegrationEvent(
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
        Dictionary<string, string> CustomFields)
    {
        // Each parameter shares its name with a property, so the this. prefix is what makes each
        // line assign the property instead of assigning the parameter to itself.
        this.Id = Id;
        this.Name = Name;
        this.AdderessCode = AdderessCode;
        this.CompanyNumber = CompanyNumber;
        this.CountryId = CountryId;
        this.CityId = CityId;
        this.Language = Language;
        this.TaxNumberOfOwnCompany = TaxNumberOfOwnCompany;
        this.Description = Description;
        this.Financials = Financials;
        this.FreightManagement = FreightManagement;
        this.Project = Project;
        this.WarehouseManagement = WarehouseManagement;
        this.EnterprisePlanning = EnterprisePlanning;
        this.Service = Service;
        this.CentralInvoicing = CentralInvoicing;
        this.OrderManagement = OrderManagement;
        this.Manufacturing = Manufacturing;
        this.ProjectControl = ProjectControl;
        this.ProductConfigurator = ProductConfigurator;
        this.People = People;
        this.InforSCMPlanner = InforSCMPlanner;
        this.InforSCMScheduler = InforSCMScheduler;
        this.Tax = Tax;
        this.SubcontractingWithMaterialFlow = SubcontractingWithMaterialFlow;
        this.DemandPegging = DemandPegging;
        this.IntroductionDate = IntroductionDate;
        // The dictionary reference is stored as is rather than copied, so later changes made
        // through the caller's reference show up in this event.
        this.CustomFields = CustomFields;
    }
    
    public Guid Id { get; init; }
    public string Name { get; init; }
    public string AdderessCode { get; init; }
    public int CompanyNumber { get; init; }
    public string CountryId { get; init; }
    public string CityId { get; init; }
    public string Language { get; init; }
    public string TaxNumberOfOwnCompany { get; init; }
    public string Description { get; init; }
    /// <summary>
    /// Each flag from here to DemandPegging is stored independently; nothing in this record ties
    /// one flag to another or rejects any combination.
    /// </summary>
    public bool Financials { get; init; }
    public bool FreightManagement { get; init; }
    public bool Project { get; init; }
    public bool WarehouseManagement { get; init; }
    public bool EnterprisePlanning { get; init; }
    public bool Service { get; init; }
    public bool CentralInvoicing { get; init; }
    public bool OrderManagement { get; init; }
    public bool Manufacturing { get; init; }
    public bool ProjectControl { get; init; }
    public bool ProductConfigurator { get; init; }
    public bool People { get; init; }
    public bool InforSCMPlanner { get; init; }
    public bool InforSCMScheduler { get; init; }
    public bool Tax { get; init; }
    public bool SubcontractingWithMaterialFlow { get; init; }
    public bool DemandPegging { get; init; }
    public DateTime IntroductionDate { get; init; }
    /// <summary>
    /// Record value equality compares this property with Dictionary's own Equals, which is
    /// reference equality, so two events holding equal but separate dictionaries compare as not
    /// equal.
    /// </summary>
    public Dictionary<string, string> CustomFields { get; init; }

    /// <summary>
    /// Enables positional patterns such as var (id, name, ...) = evt; a deconstruction must supply
    /// all 28 positions, using discards for unwanted ones, in the same order and types as the
    /// constructor.
    /// </summary>
    public void Deconstruct(
        out Guid Id,
        out string Name,
        out string AdderessCode,
        out int CompanyNumber,
        out string CountryId,
        out string CityId,
        out string Language,
        out string TaxNumberOfOwnCompany,
        out string Description,
        out bool Financials,
        out bool FreightManagement,
        out bool Project,
        out bool WarehouseManagement,
        out bool EnterprisePlanning,
        out bool Service,
        out bool CentralInvoicing,
        out bool OrderManagement,
        out bool Manufacturing,
        out bool ProjectControl,
        out bool ProductConfigurator,
        out bool People,
        out bool InforSCMPlanner,
        out bool InforSCMScheduler,
        out bool Tax,
        out bool SubcontractingWithMaterialFlow,
        out bool DemandPegging,
        out DateTime IntroductionDate,
        out Dictionary<string, string> CustomFields)
    {
        // The out parameters hide the properties here, so this. is what reads the stored values;
        // without it each line would read an unassigned out parameter and the code would not
        // build.
        Id = this.Id;
        Name = this.Name;
        AdderessCode = this.AdderessCode;
        CompanyNumber = this.CompanyNumber;
        CountryId = this.CountryId;
        CityId = this.CityId;
        Language = this.Language;
        TaxNumberOfOwnCompany = this.TaxNumberOfOwnCompany;
        Description = this.Description;
        Financials = this.Financials;
        FreightManagement = this.FreightManagement;
        Project = this.Project;
        WarehouseManagement = this.WarehouseManagement;
        EnterprisePlanning = this.EnterprisePlanning;
        Service = this.Service;
        CentralInvoicing = this.CentralInvoicing;
        OrderManagement = this.OrderManagement;
        Manufacturing = this.Manufacturing;
        ProjectControl = this.ProjectControl;
        ProductConfigurator = this.ProductConfigurator;
        People = this.People;
        InforSCMPlanner = this.InforSCMPlanner;
        InforSCMScheduler = this.InforSCMScheduler;
        Tax = this.Tax;
        SubcontractingWithMaterialFlow = this.SubcontractingWithMaterialFlow;
        DemandPegging = this.DemandPegging;
        IntroductionDate = this.IntroductionDate;
        // CustomFields is handed out by reference, so a caller that deconstructs and then edits
        // the dictionary changes the one held by this event.
        CustomFields = this.CustomFields;
    }
}
