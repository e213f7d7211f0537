/*
 * Defines an immutable integration event that carries a new company setting's contact person and
 * company details, under a fixed name given by an attribute.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.MasterTenant.CompanySettings;

/// <summary>
/// NumberOfUsers is the only nullable member; every other positional field is a string.
/// </summary>
[EventName("MasterTenant.WithContactPersonInfoCompanySettingCreatedIntegrationEvent")]
public record WithContactPersonInfoCompanySettingCreatedIntegrationEvent(string Id, string FirstName, string LastName, string Username, string Email, string PhoneNumber, string CountryId, string CompanyName, string CompanyAbbreviation, string VATNumber, string CRNumber, long? NumberOfUsers, string CompanyType) : IntegrationEvent;
