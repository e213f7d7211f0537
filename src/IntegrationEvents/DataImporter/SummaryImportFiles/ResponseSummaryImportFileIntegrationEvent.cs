/*
 * Reply to a summary request, pairing the request Id with summary entries given as string pairs.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.DataImporter.SummaryImportFiles;

[EventName("DataImporter.ResponseSummaryImportFileIntegrationEvent")]
public record ResponseSummaryImportFileIntegrationEvent(string Id,
    Dictionary<string, string> KvInfo) : IntegrationEvent
{
    public string Id { get; init; } = Id;
    /// <summary>
    /// Record equality compares this dictionary by reference, not by contents.
    /// </summary>
    public Dictionary<string, string> KvInfo { get; init; } = KvInfo;
}
