/*
 * Base for per-model fake data generators: an AutoBogus faker for an aggregate, plus overridable
 * fixed reference data for subclasses to draw on. That data covers the country code, VAT, city,
 * currency, payment term, delivery term, bank and unit ids, and a set of document series. Id
 * templates mark random positions with '#', which ReplaceStringTemplate fills with digits.
 * AddCustomFakeData finds concrete subclasses and registers them. GenerateList produces the
 * models.
 */
using AutoBogus;
using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoSharedData.Serieses;

namespace BuildingBlocks.ServiceContracts.FakeData;

/// <summary>
/// TModel must be an aggregate keyed by TId, and both type arguments form the ICustomAutoFaker
/// service type under which AddCustomFakeData registers each concrete subclass.
/// </summary>
public class BaseAutoFaker<TModel, TId> : AutoFaker<TModel>, ICustomAutoFaker<TModel, TId>
    where TModel : Aggregate<TId>
{
    /// <summary>
    /// Kept for subclasses, so they can resolve other services while generating data.
    /// </summary>
    protected readonly IServiceProvider _sp;

   public virtual string DefaultCountryId => "SA";

    /// <summary>
    /// Each read of these array-returning members builds a new array, so a caller that changes one
    /// leaves later reads untouched.
    /// </summary>
    public virtual string[] DefaultVatId => new[]
    {
        "f74fbcac-1f57-4843-94d4-27708bf74fe1",
        "c1d3ed55-e490-4683-af2a-3b961c703cf3",
        "03b8e1a5-17a2-4093-978e-4ade3e0c4118",
        "4df8e67b-7a0b-4aa9-b8cf-e099769e6acd",
        "cd8f7fc6-8179-4665-9a5e-f400b8248d8b",
        "d87befb9-c1d6-4449-a5ee-f63a2caabf6b",
    };

    public virtual string[] DefaultCityIds => new[]
    {
        "SAU-`Unayzah",
        "SAU-Abha",
        "SAU-Abqaiq",
        "SAU-Ad Dammam",
        "SAU-Ad Darb",
        "SAU-Ad Dir`iyah",
        "SAU-Al `Aqiq",
        "SAU-Al `Awwamiyah",
        "SAU-Al `Aydabi",
        "SAU-Al Ahad al Masarihah",
        "SAU-Al Awjam",
        "SAU-Al Bahah",
        "SAU-Al Ghat",
        "SAU-Al Ha'ir",
        "SAU-Al Hawiyah",
        "SAU-Al Hillah",
        "SAU-Al Hufuf",
        "SAU-Al Jubayl",
        "SAU-Al Kharj",
        "SAU-Al Khubar",
        "SAU-Al Lith",
        "SAU-Al MajarIdah",
        "SAU-Al Majma`ah",
        "SAU-Al MIdhnab",
        "SAU-Al Mindak",
        "SAU-Al Mubarraz",
        "SAU-Al Qatif",
        "SAU-Al Qunfudhah",
        "SAU-Al Qurayyat",
        "SAU-Al Quway`iyah",
        "SAU-Al Wajh",
        "SAU-An Nimas",
        "SAU-Ar Rass",
        "SAU-Arar",
        "SAU-As Sulayyil",
        "SAU-Ash Shinan",
        "SAU-At Ta'if",
        "SAU-Az Zulfi",
        "SAU-Badr Hunayn",
        "SAU-Buraydah",
        "SAU-Dawmat al Jandal",
        "SAU-Dhahran",
        "SAU-Duba",
        "SAU-Dulay` RashId",
        "SAU-Duruma",
        "SAU-Hafr al Batin",
        "SAU-Ha'il",
        "SAU-Haql",
        "SAU-Harad",
        "SAU-Harmah",
        "SAU-Jazan",
        "SAU-Jeddah",
        "SAU-Jubbah",
        "SAU-Khamis Mushayt",
        "SAU-Khulays",
        "SAU-Mecca",
        "SAU-Medina",
        "SAU-Najran",
        "SAU-Qal`at Bishah",
        "SAU-Qara",
        "SAU-Rafha",
        "SAU-Ra's al Khafji",
        "SAU-Ras Tanura",
        "SAU-Riyadh",
        "SAU-Sabya",
        "SAU-Sakaka",
        "SAU-Sayhat",
        "SAU-Shaqra'",
        "SAU-Sharurah",
        "SAU-Tabuk",
        "SAU-Turayf",
        "SAU-Yanbu"
    };

    /// <summary>
    /// Unlike the other defaults this is not virtual, so subclasses cannot replace it.
    /// </summary>
    public string DefaultNotes => "Demo sample data";

    /// <summary>
    /// The trailing '#' characters are placeholders for ReplaceStringTemplate, which fills them
    /// with random digits; three of them allow 1000 distinct item ids, from ...a000 to ...a999.
    /// </summary>
    public virtual string GetWHItemIdTemplatePurchase() =>
        "f74fbcac-1f57-4843-94d4-27700000a###";

    public virtual string GetWHItemIdTemplateSales() =>
        "f74fbcac-1f57-4843-94d4-27700000b###";

    public virtual string GetWHItemIdTemplateManufacturing() =>
        "f74fbcac-1f57-4843-94d4-27700000c###";

    /// <summary>
    /// Only one '#', so warehouse ids are limited to ten, ending d000 to d009.
    /// </summary>
    public virtual string GetWHWarehouseIdTemplate() =>
        "f74fbcac-1f57-4843-94d4-27700000d00#";

    /// <summary>
    /// These static templates are shared by every faker and cannot be overridden; the supplier,
    /// user and customer templates have two '#' and allow 100 ids each, while the role template has
    /// one and allows 10.
    /// </summary>
    public static string SupplierIdTemplate => "f74fbcac-1f57-4843-94d4-27800000a0##";
    public static string UserIdTemplate => "f74fbcac-1f57-4843-94d4-21100000a0##";
    public static string RoleIdTemplate => "f74fbcac-1f57-4843-94d4-21100000b00#";
    public static string CustomerIdTemplate => "f74fbcac-1f57-4843-94d4-22200000a0##";

    /// <summary>
    /// Returns fifteen series events with fixed ids ending a001 to a015, built anew on each call.
    /// </summary>
    public virtual List<SeriesesCreatedIntegrationEvent> GetSeries() =>
        new()
        {
            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a001"), "MA-MMR",
                "MA-MMR-101", "Demo Manufacturing MA-MMR", 10000, false, "Manufacturing"),
            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a002"), "MA-MPO",
                "MA-MPO-101", "Demo Manufacturing MA-MPO", 10000, false, "Manufacturing"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a003"), "PHA-POS",
                "PHA-POS-101", "Demo Pharmacy PHA-POS", 10000, false, "Pharmacy"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a004"), "PU-GR",
                "PU-GR-101", "Demo Purchase PU-GR", 10000, false, "Purchase"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a005"), "PU-PI",
                "PU-PI-101", "Demo Purchase PU-PI", 10000, false, "Purchase"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a006"), "PU-PO",
                "PU-PO-101", "Demo Purchase PU-PO", 10000, false, "Purchase"),


            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a007"), "PU-PR",
                "PU-PR-101", "Demo Purchase PU-PR", 10000, false, "Purchase"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a008"), "ACC-REC-CN",
                "ACC-REC-CN-101", "Demo Receivable ACC-REC-CN", 10000, false, "Receivable"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a009"), "ACC-REC-PAYMENT",
                "ACC-REC-PAYMENT-101", "Demo Receivable ACC-REC-PAYMENT", 10000, false, "Receivable"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a010"), "ACC-REC-SI",
                "ACC-REC-SI-101", "Demo Receivable ACC-REC-SI", 10000, false, "Receivable"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a011"), "SA-SO",
                "SA-SO-101", "Demo Sale SA-SO", 10000, false, "Sale"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a012"), "SA-SQ",
                "SA-SQ-101", "Demo Sale SA-SQ", 10000, false, "Sale"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a013"), "INV-GR",
                "INV-GR-101", "Demo Warehouse INV-GR", 10000, false, "Warehouse"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a014"), "INV-PRP",
                "INV-PRP-101", "Demo Warehouse INV-PRP", 10000, false, "Warehouse"),

            new SeriesesCreatedIntegrationEvent(Guid.Parse("f74fbcac-1f57-4843-94d4-20000000a015"), "INV-SD",
                "INV-SD-101", "Demo Warehouse INV-SD", 10000, false, "Warehouse"),
        };

    /// <summary>
    /// A single-entry list, so a random pick from it always yields the same id.
    /// </summary>
    public virtual string[] GetCurrencyIds() => new[] { "c2f5ed22-76b7-4e1f-9e21-5f8d0d87b8a0" };

    public virtual string[] GetPaymentTermsIds() => new[]
    {
        "cd1abece-34e1-4c23-bb02-0141cd9c477c",
        "4816f8e4-0cad-446c-9dca-036305796de7",
        "e5fe96f3-ec55-4883-b82b-04c5a75a1ccf",
        "31413583-7080-4eb6-9659-0892fad6bfd0",
        "53caab7b-8251-4420-b752-09e1ba3ac361",
    };

    /// <summary>
    /// countryId is ignored here, so every country gets DefaultCityIds unless a subclass overrides
    /// this.
    /// </summary>
    public virtual string[] GetCityIds(string countryId) => DefaultCityIds;

    public virtual string[] GetDeliveryTermsIds() => new[]
    {
        "39f068a9-66c3-4ff8-b4f0-1fbfef66a57b",
        "b3560ac8-ad01-4d27-9535-2ded8da024c2",
        "e41d1943-6b95-4027-8564-5e954017200b",
        "e4a13116-32ed-482b-b359-896d77aa66c0",
        "fa717885-28ec-4ae4-9f46-8c5200a946e2",
    };

    public virtual string[] GetBankIds() => new[] { "02bc27a2-17e3-47c4-a987-43dac71dba5e" };

    public virtual string[] GetWHItemUnits() => new[]
    {
        "dbac82a1-c4fa-4370-a3a0-00703e99b8a0",
        "dbac82a1-c4fa-4370-a3a0-00703e99b8a1",
        "dbac82a1-c4fa-4370-a3a0-00703e99b8a2",
        "dbac82a1-c4fa-4370-a3a0-00703e99b8a3",
        "dbac82a1-c4fa-4370-a3a0-00703e99b8a4",
        "dbac82a1-c4fa-4370-a3a0-00703e99b8a5",
    };

    /// <summary>
    /// When whId contains "d00", every '#' becomes '0' and each "d00" becomes "e0" plus
    /// locationTypeIndex mod 7. The default id with index 3 gives ...27700000e030, and warehouse
    /// ...27700000d005 with index 2 gives ...27700000e025. Any other id yields a fresh random GUID.
    /// </summary>
    public virtual string
        GetWHWarehouseLocationIdTemplate(string whId = "f74fbcac-1f57-4843-94d4-27700000d00#",
            int locationTypeIndex = 0) =>
        whId.IndexOf("d00") > -1
            ? whId.Replace("#", "0").Replace("d00", $"e0{locationTypeIndex % 7}")
            : Guid.NewGuid().ToString();

    public BaseAutoFaker(IServiceProvider sp) => _sp = sp;

    /// <summary>
    /// Configure applies the depth setting to this faker, then Generate builds count models
    /// synchronously, and the list comes back as an already completed task.
    /// </summary>
    public virtual Task<List<TModel>> GenerateList(int count = 10) =>
        Task.FromResult(Configure(config =>
        {
            // Depth 1 keeps AutoBogus from filling nested objects, so only top-level members of
            // each model are generated (depth 0 would fill none).
            config.WithTreeDepth(1);
        })
            .Generate(count)
        );
}
