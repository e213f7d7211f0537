/*
 * Declares the bus message announcing deleted release notes, built on IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.ReleaseNotes;

/// <summary>
/// It carries the same fields as the created event, including the notes text.
/// </summary>
[EventName("LordezoModule.ReleaseNotesDeletedIntegrationEvent")]
public record ReleaseNotesDeletedIntegrationEvent(Guid Id, string Name, string Notes, Guid ModuleId, string PlatformName) : IntegrationEvent;
