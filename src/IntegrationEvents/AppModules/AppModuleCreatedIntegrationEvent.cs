/*
 * Announces a newly created app module by its id, name and description.
 */
namespace BuildingBlocks.ServiceContracts.IntegrationEvents.AppModules;

public record AppModuleCreatedIntegrationEvent(
    long Id,
    string Name,
    string Description) : global::BuildingBlocks.EventBus.Events.IntegrationEvent;
