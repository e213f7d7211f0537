/*
 * Declares the bus message announcing newly created release notes, built on IntegrationEvent.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoModule.ReleaseNotes;

/// <summary>
/// The event name joins the module prefix with the exact type name.
/// </summary>
[EventName("LordezoModule.ReleaseNotesCreatedIntegrationEvent")]
public record ReleaseNotesCreatedIntegrationEvent(Guid Id, string Name, string Notes, Guid ModuleId, string PlatformName) : IntegrationEvent;
