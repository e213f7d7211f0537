/*
 * Describes a newly created material gate pass as an immutable record derived from
 * IntegrationEvent and tagged with a fixed event name string. The constructor copies fourteen
 * values into init-only properties without checking them, so nulls and empty strings pass through
 * unchanged, and Deconstruct hands the same values back in constructor order.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.SecuritySystem.MaterialGatePasses;

[EventName("SecuritySystem.MaterialGatePassCreatedIntegrationEvent")]
public record MaterialGatePassCreatedIntegrationEvent : IntegrationEvent
{
    public Guid Id { get; init; }
    public Guid RequesterId { get; init; }
    public string ReqMobileNo { get; init; }
    public string ReqExtensionNo { get; init; }
    public string TransportType { get; init; }
    public bool IsReturnBack { get; init; }
    /// <summary>
    /// Nullable and independent of IsReturnBack: the constructor accepts any pairing, such as
    /// IsReturnBack false with a date, or true with null.
    /// </summary>
    public DateTime? ReturnDate { get; init; }
    public string ApproverSignature { get; init; }
    public Guid AuthorizedSignatureId { get; init; }
    /// <summary>
    /// Unlike the Guid keys above, these four identifiers are plain strings with no format enforced
    /// here.
    /// </summary>
    public string DepartmentId { get; init; }
    public string CompanyId { get; init; }
    public string MaterialBUId { get; init; }
    public string ApprovalInstanceId { get; init; }
    public bool IsSubmitted { get; init; }

    public MaterialGatePassCreatedIntegrationEvent(
        Guid Id,
        Guid RequesterId,
        string ReqMobileNo,
        string ReqExtensionNo,
        string TransportType,
        bool IsReturnBack,
        DateTime? ReturnDate,
        string ApproverSignature,
        Guid AuthorizedSignatureId,
        string DepartmentId,
        string CompanyId,
        string MaterialBUId,
        string ApprovalInstanceId,
        bool IsSubmitted)
    {
        // The this. prefix is required because each parameter has the same name as its property.
        this.Id = Id;
        this.RequesterId = RequesterId;
        this.ReqMobileNo = ReqMobileNo;
        this.ReqExtensionNo = ReqExtensionNo;
        this.TransportType = TransportType;
        this.IsReturnBack = IsReturnBack;
        this.ReturnDate = ReturnDate;
        this.ApproverSignature = ApproverSignature;
        this.AuthorizedSignatureId = AuthorizedSignatureId;
        this.DepartmentId = DepartmentId;
        this.CompanyId = CompanyId;
        this.MaterialBUId = MaterialBUId;
        this.ApprovalInstanceId = ApprovalInstanceId;
        this.IsSubmitted = IsSubmitted;
    }

    /// <summary>
    /// The out parameters follow the constructor's order, so a field added to one must be added at
    /// the same position in the other, or positional deconstruction such as var (id, requester,
    /// ...) = e could bind values to the wrong variables.
    /// </summary>
    public void Deconstruct(
        out Guid Id,
        out Guid RequesterId,
        out string ReqMobileNo,
        out string ReqExtensionNo,
        out string TransportType,
        out bool IsReturnBack,
        out DateTime? ReturnDate,
        out string ApproverSignature,
        out Guid AuthorizedSignatureId,
        out string DepartmentId,
        out string CompanyId,
        out string MaterialBUId,
        out string ApprovalInstanceId,
        out bool IsSubmitted)
    {
        Id = this.Id;
        RequesterId = this.RequesterId;
        ReqMobileNo = this.ReqMobileNo;
        ReqExtensionNo = this.ReqExtensionNo;
        TransportType = this.TransportType;
        IsReturnBack = this.IsReturnBack;
        ReturnDate = this.ReturnDate;
        ApproverSignature = this.ApproverSignature;
        AuthorizedSignatureId = this.AuthorizedSignatureId;
        DepartmentId = this.DepartmentId;
        CompanyId = this.CompanyId;
        MaterialBUId = this.MaterialBUId;
        ApprovalInstanceId = this.ApprovalInstanceId;
        IsSubmitted = this.IsSubmitted;
    }
}
