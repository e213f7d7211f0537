/*
 * Base record for a Guid-keyed aggregate that carries approval-workflow state: a state name and
 * id, nullable status flags, a timestamp for each stage, a cancel reason and an approval instance
 * id.
 */
using System.ComponentModel.DataAnnotations;
using BuildingBlocks.Core.Model;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.CustomSharedLib.Abstractions;

public record AbstractionOrderHasApproval : Aggregate<Guid>
{
    [MaxLength(100)] public string? State { get; set; }
    /// <summary>
    /// Get-only with no initializer, as are CanCancel, CanClose and CanUnApprove, so this record
    /// never assigns them and they read null or false.
    /// </summary>
    [MaxLength(100)] public string? DisplayedState { get; }
    [MaxLength(100)] public string? StateId { get; set; }
    public bool? SentToApprove { get; set; }
    public bool? IsConfirmed { get; set; }
    public bool? IsRejected { get; set; }
    public bool? IsCancelled { get; set; }
    public bool? IsApproved { get; set; }
    public bool? IsReleased { get; set; }
    public bool? IsClosed { get; set; }
    public bool? IsLocked { get; set; }
    public DateTime? ReleasedDate { get; set; }
    public DateTime? ApprovedDate { get; set; }
    public DateTime? ClosedDate { get; set; }
    public DateTime? CancelledDate { get; set; }
    public bool CanCancel { get; }
    public bool CanClose { get; }

    [MaxLength(255)] public string? CancelReason { get; set; }
    public bool CanUnApprove { get; }

    [MaxLength(255)] public string? ApprovalInstanceId { get; set; }
}
