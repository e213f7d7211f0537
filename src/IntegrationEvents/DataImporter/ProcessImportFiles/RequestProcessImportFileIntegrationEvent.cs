/*
 * Request message to process one import file, naming the request Id, the file path and the Id of
 * the store holding it.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.DataImporter.ProcessImportFiles;

[EventName("DataImporter.RequestProcessImportFileIntegrationEvent")]
public record RequestProcessImportFileIntegrationEvent(string Id,
    string FilePath,
    string ImportFileStoreId) : IntegrationEvent
{
    /// <summary>
    /// Initialized from the same-named constructor parameter, so it can be set only at
    /// construction, in an initializer or in a with expression.
    /// </summary>
    public string Id { get; init; } = Id;
    public string FilePath { get; init; } = FilePath;
    public string ImportFileStoreId { get; init; } = ImportFileStoreId;
}
