/*
 * Immutable event record with the same fields as the deleted budget event, for an updated medical
 * insurance budget.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.MedicalInsuranceBudget;

/// <summary>
/// AgeOver is nullable, so a missing value stays distinct from zero.
/// </summary>
[EventName("LordezoHR.MedicalInsuranceBudgetUpdatedIntegrationEvent")]
public record MedicalInsuranceBudgetUpdatedIntegrationEvent(
Guid Id,
string Description,
string InsuranceBudgetTypeId,
string GenderTypeId,
string MaritalStatus,
string VIP,
string Option1,
string Option2,
string Option3,
int? AgeOver,
string Empty,
string Arabic,
Dictionary<string, string> CustomFields) : IntegrationEvent;
