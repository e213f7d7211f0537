/*
 * Request message asking for a summary of one import file, with the same Id, path and store fields
 * as the process and validate requests.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.DataImporter.SummaryImportFiles;

[EventName("DataImporter.RequestSummaryImportFileIntegrationEvent")]
public record RequestSummaryImportFileIntegrationEvent(string Id,
    string FilePath,
    string ImportFileStoreId) : IntegrationEvent
{
    /// <summary>
    /// Takes the constructor argument of the same name.
    /// </summary>
    public string Id { get; init; } = Id;
    public string FilePath { get; init; } = FilePath;
    public string ImportFileStoreId { get; init; } = ImportFileStoreId;
}
