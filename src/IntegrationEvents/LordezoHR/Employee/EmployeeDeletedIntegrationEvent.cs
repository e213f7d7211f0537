/*
 * Describes an employee deletion as an immutable record that carries the employee's whole profile,
 * not just its Id: identity, organisation links, contract, pay amounts, bank and government
 * details. Optional fields are nullable, and the record extends IntegrationEvent so it can travel
 * on the event bus.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Employee;

/// <summary>
/// The event is named by this fixed string with a LordezoHR prefix rather than by the C# type, so
/// renaming the record leaves the string unchanged.
/// </summary>
[EventName("LordezoHR.EmployeeDeletedIntegrationEvent")]
public record EmployeeDeletedIntegrationEvent(
    Guid Id,
    int EmployeeNumber,
    string ArabicName,
    string FirstName,
    string MiddleName,
    string LastName,
    string EnglishName,
    string? CivilIdentityNumber,
    string? CivilIdentityExpiration,
    string NationalityId,
    DateTime DateOfBirth,
    DateTime JoiningDate,
    string GenderTypeId,
    Guid GradeId,
    Guid JobTitleId,
    Guid DepartmentId,
    Guid SubDepartmentId,
    string ContractTypeId,
    string ContractStatus,
    string? TownOfBirth,
    string? MaritalStatus,
    string? Religion,
    string? ProfessionOnIqama,
    string? LineManagerId,
    string WorkLocationId,
    string CountryCode,
    string Mobile,
    string? WorkEmailAddress,
    Guid InsuranceClassId,
    float? VacationAllowance,
    string? EmergencyContact,
    string PassportNumber,
    DateTime? PassportExpiration,
    DateTime? ContractExpiration,
    string? ProjectId,
    string? SponsorId,
    int Basic,
    int Housing,
    int Transport,
    bool ShowInFixedValue,
    string? BankName,
    string? BankCode,
    string? BankAccount,
    string? IBAN,
    string? EligibleForOvertime,
    string? EligibleForGOSIDeduction,
    string? GosiNumber
) : IntegrationEvent;
