/*
 * Integration event record carrying a forecast's Guid Id, Date, integer TemperatureC and a Summary
 * that may be null.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.StarterKits;

[EventName("StarterKits.WeatherForecastCreatedIntegrationEvent")]
public record WeatherForecastCreatedIntegrationEvent(Guid Id, DateTime Date, int TemperatureC, string? Summary)
    : IntegrationEvent;
