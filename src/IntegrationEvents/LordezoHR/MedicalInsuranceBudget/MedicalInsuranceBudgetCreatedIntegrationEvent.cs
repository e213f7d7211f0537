/*
 * Describes a created medical insurance budget as an immutable integration event record with
 * positional, value-compared properties.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.MedicalInsuranceBudget;

/// <summary>
/// Only Description, AgeOver and CustomFields may be null; every other string is declared
/// non-nullable, and the attribute tags the record with a fixed name string.
/// </summary>
[EventName("LordezoHR.MedicalInsuranceBudgetCreatedIntegrationEvent")]
public record MedicalInsuranceBudgetCreatedIntegrationEvent(
    Guid Id,
    string? Description,
    string InsuranceBudgetTypeId,
    string GenderTypeId,
    string MaritalStatus,
    string VIP,
    string FirstCriterion,
    string SecondCriterion,
    string ThirdCriterion,
    int? AgeOver,
    string Empty,
    string Arabic,
    Dictionary<string, string>? CustomFields) : IntegrationEvent;
