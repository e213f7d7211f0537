/*
 * Carries a type's identifier, name, description and colour, all as strings, in an immutable event
 * record.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.HelpDesk.Types;

[EventName("HelpDesk.TypesCreatedIntegrationEvent")]
public record TypesCreatedIntegrationEvent(string Id, string Name, string Description, string Color) : IntegrationEvent;
