/*
 * Mutable message carrying metadata for one uploaded file: tenant, creator, owning module, entity
 * and property, original and stored names, content type, location and size.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.FileManager;

[EventName("FileManager.RequestForCreateUploadedFileInfoCreatedIntegrationEvent")]
public record RequestForCreateUploadedFileInfoCreatedIntegrationEvent : IntegrationEvent
{
    /// <summary>
    /// Every member marked required must be set in the object initializer or creation fails to
    /// compile, so only CreatedAt may be left out.
    /// </summary>
    public required string Id { get; set; }
    public required string TenantId { get; set; }
    public DateTime CreatedAt { get; set; }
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
    /// <summary>
    /// Size as a long, so files over 2 GB still fit.
    /// </summary>
    public required long Length { get; set; }

    public RequestForCreateUploadedFileInfoCreatedIntegrationEvent()
    {
        // Defaults to the UTC time of construction, and the public setter lets an initializer
        // replace it.
        CreatedAt = DateTime.UtcNow;
    }
}
