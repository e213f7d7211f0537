/*
 * Declares a record with the same positional fields, in the same order, as the deleted-event
 * record, so one request's values map across both message types field for field.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.ContractorIdRequests;

/// <summary>
/// The attribute's string tags this type with a fixed dotted name that differs from the deleted
/// event's name only in its last segment.
/// </summary>
[EventName("SecuritySystem.ContractorIdRequestUpdatedIntegrationEvent")]
public record ContractorIdRequestUpdatedIntegrationEvent(
   Guid Id, 
   string TypeOfIdRequird, 
   string TypeOfId, 
   string FamilyName, 
   string FirstName, 
   string SecondName, 
   string BloodType, 
   DateTime DateOfBirth, 
   string PassportNo, 
   DateTime DateOfIssue, 
   string PlaseOfIssue, 
   DateTime ExpiryDate, 
   string IqamaNoORId, 
   string WorkArea, 
   string ContractNo, 
   List<string> Attachments, 
   string ApprovalInstanceId, 
   bool IsSubmitted) : IntegrationEvent;
