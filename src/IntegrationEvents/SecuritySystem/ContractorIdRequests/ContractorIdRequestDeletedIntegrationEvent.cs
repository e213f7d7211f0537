/*
 * Declares an immutable message record that carries a contractor ID request's full field set, from
 * personal and passport details to attachments, approval reference and submission flag, on top of
 * the IntegrationEvent base.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.ContractorIdRequests;

/// <summary>
/// Record equality compares Attachments by list reference, not by its contents, so two events
/// holding equal but separate lists are unequal.
/// </summary>
[EventName("SecuritySystem.ContractorIdRequestDeletedIntegrationEvent")]
public record ContractorIdRequestDeletedIntegrationEvent(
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
