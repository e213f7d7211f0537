/*
 * Carries the details of a newly created contractor ID request as an immutable record derived from
 * IntegrationEvent and tagged with a fixed event name string. The constructor copies its eighteen
 * arguments into init-only properties, and Deconstruct hands them back in the same order, so the
 * record can be built and taken apart positionally.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.ContractorIdRequests;

/// <summary>
/// The attribute's string is a literal kept apart from the type name, so renaming the record leaves
/// the event name unchanged.
/// </summary>
[EventName("SecuritySystem.ContractorIdRequestCreatedIntegrationEvent")]
public record ContractorIdRequestCreatedIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// No argument is checked: null strings or a null Attachments list are stored as given, and
    /// DateTime values keep whatever Kind they arrive with.
    /// </summary>
    public ContractorIdRequestCreatedIntegrationEvent(Guid Id, string TypeOfIdRequird, string TypeOfId, string FamilyName, string FirstName, string SecondName, string BloodType, DateTime DateOfBirth, string PassportNo, DateTime DateOfIssue, string PlaseOfIssue, DateTime ExpiryDate, string IqamaNoORId, string WorkArea, string ContractNo, List<string> Attachments, string ApprovalInstanceId, bool IsSubmitted)
    {
        this.Id = Id;
        this.TypeOfIdRequird = TypeOfIdRequird;
        this.TypeOfId = TypeOfId;
        this.FamilyName = FamilyName;
        this.FirstName = FirstName;
        this.SecondName = SecondName;
        this.BloodType = BloodType;
        this.DateOfBirth = DateOfBirth;
        this.PassportNo = PassportNo;
        this.DateOfIssue = DateOfIssue;
        this.PlaseOfIssue = PlaseOfIssue;
        this.ExpiryDate = ExpiryDate;
        this.IqamaNoORId = IqamaNoORId;
        this.WorkArea = WorkArea;
        this.ContractNo = ContractNo;
        // The list reference is stored, not copied, so later changes to the caller's list show
        // through Attachments; the generated record equality also compares this property by
        // reference, not by contents.
        this.Attachments = Attachments;
        this.ApprovalInstanceId = ApprovalInstanceId;
        this.IsSubmitted = IsSubmitted;
    }

    public Guid Id { get; init; }
    public string TypeOfIdRequird { get; init; }
    public string TypeOfId { get; init; }
    public string FamilyName { get; init; }
    public string FirstName { get; init; }
    public string SecondName { get; init; }
    public string BloodType { get; init; }
    public DateTime DateOfBirth { get; init; }
    public string PassportNo { get; init; }
    public DateTime DateOfIssue { get; init; }
    public string PlaseOfIssue { get; init; }
    public DateTime ExpiryDate { get; init; }
    public string IqamaNoORId { get; init; }
    public string WorkArea { get; init; }
    public string ContractNo { get; init; }
    public List<string> Attachments { get; init; }
    public string ApprovalInstanceId { get; init; }
    public bool IsSubmitted { get; init; }

    /// <summary>
    /// The out parameters follow the constructor's order, so a positional pattern such as var (id,
    /// typeRequired, ...) = evt must list all eighteen in that order, and swapping two same-typed
    /// positions still compiles.
    /// </summary>
    public void Deconstruct(out Guid Id, out string TypeOfIdRequird, out string TypeOfId, out string FamilyName, out string FirstName, out string SecondName, out string BloodType, out DateTime DateOfBirth, out string PassportNo, out DateTime DateOfIssue, out string PlaseOfIssue, out DateTime ExpiryDate, out string IqamaNoORId, out string WorkArea, out string ContractNo, out List<string> Attachments, out string ApprovalInstanceId, out bool IsSubmitted)
    {
        Id = this.Id;
        TypeOfIdRequird = this.TypeOfIdRequird;
        TypeOfId = this.TypeOfId;
        FamilyName = this.FamilyName;
        FirstName = this.FirstName;
        SecondName = this.SecondName;
        BloodType = this.BloodType;
        DateOfBirth = this.DateOfBirth;
        PassportNo = this.PassportNo;
        DateOfIssue = this.DateOfIssue;
        PlaseOfIssue = this.PlaseOfIssue;
        ExpiryDate = this.ExpiryDate;
        IqamaNoORId = this.IqamaNoORId;
        WorkArea = this.WorkArea;
        ContractNo = this.ContractNo;
        Attachments = this.Attachments;
        ApprovalInstanceId = this.ApprovalInstanceId;
        IsSubmitted = this.IsSubmitted;
    }
}
