/*
 * Carries an uploaded file's metadata as a domain event record: its owning entity, module and
 * property, its original and stored names, content type, extension, path, URL and size. Every
 * field except CreatedAt must be set in an object initializer.
 */
using System.Diagnostics.CodeAnalysis;
using BuildingBlocks.Core.Event;
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.FileManager;

public record RequestForCreateUploadedFileInfoCreatedDomainEvent : IDomainEvent
{
    public required string Id { get; set; }
    public required string TenantId { get; set; }
    /// <summary>
    /// This field is not required. It is stamped in UTC when the record is constructed, and an
    /// initializer can override it.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
    public required string CreatedBy { get; set; }

    public required string EntityName { get; set; }
    public required string ModuleName { get; set; }
    public required string PropertyName { get; set; }
    public required string Name { get; set; }
    public required string StoredName { get; set; }
    public required string ContentType { get; set; }
    public required string Extension { get; set; }
    public required string Path { get; set; }
    public required string Url { get; set; }
    public required long Length { get; set; }
}
