/*
 * Integration event registered under a DataImporter-prefixed name, carrying an id, a JSON string,
 * an imported file path and a string dictionary.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.DataImporter.ProcessImportFiles;

[EventName($"DataImporter.{nameof(ResponseProcessImportFileIntegrationEvent)}")]
public record ResponseProcessImportFileIntegrationEvent(
    string Id,
    string JsonObject,
    string ImportedFilePath,
    Dictionary<string, string> Kv) : IntegrationEvent;
