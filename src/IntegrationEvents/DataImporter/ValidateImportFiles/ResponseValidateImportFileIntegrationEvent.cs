/*
 * Validation reply for one import file, where Id matches the request and Validations maps strings
 * to strings.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.DataImporter.ValidateImportFiles;

[EventName("DataImporter.ResponseValidateImportFileIntegrationEvent")]
public record ResponseValidateImportFileIntegrationEvent(string Id,
    Dictionary<string, string> Validations) : IntegrationEvent
{
    public string Id { get; init; } = Id;
    /// <summary>
    /// As with any record member, equality compares this dictionary by reference.
    /// </summary>
    public Dictionary<string, string> Validations { get; init; } = Validations;
}
