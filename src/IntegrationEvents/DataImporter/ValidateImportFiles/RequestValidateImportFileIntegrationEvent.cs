/*
 * Request message to validate one import file found by path and store Id, with Id linking it to
 * the matching response.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.DataImporter.ValidateImportFiles;

[EventName("DataImporter.RequestValidateImportFileIntegrationEvent")]
public record RequestValidateImportFileIntegrationEvent(string Id,
    string FilePath,
    string ImportFileStoreId) : IntegrationEvent
{
    /// <summary>
    /// Filled from the positional parameter of the same name.
    /// </summary>
    public string Id { get; init; } = Id;
    public string FilePath { get; init; } = FilePath;
    public string ImportFileStoreId { get; init; } = ImportFileStoreId;
}
