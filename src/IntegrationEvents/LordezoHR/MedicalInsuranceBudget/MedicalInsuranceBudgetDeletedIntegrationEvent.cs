/*
 * Immutable event record carrying a deleted medical insurance budget's Id, its string fields, an
 * optional AgeOver and a CustomFields dictionary.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.MedicalInsuranceBudget;

/// <summary>
/// Record equality compares CustomFields by reference, so two events with equal dictionary contents
/// still differ.
/// </summary>
[EventName("LordezoHR.MedicalInsuranceBudgetDeletedIntegrationEvent")]
public record MedicalInsuranceBudgetDeletedIntegrationEvent(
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
