/*
 * Declares the bus message announcing updated release notes, built on IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.ReleaseNotes;

/// <summary>
/// It repeats the created event's fields and its module-prefixed naming pattern.
/// </summary>
[EventName("LordezoModule.ReleaseNotesUpdatedIntegrationEvent")]
public record ReleaseNotesUpdatedIntegrationEvent(Guid Id, string Name, string Notes, Guid ModuleId, string PlatformName) : IntegrationEvent;
