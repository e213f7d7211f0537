/*
 * Carries an updated grade's id, numeric grade, name and code as a positional record derived from
 * IntegrationEvent.
 */
using System;
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.Grade;

[EventName("LordezoHR.GradeUpdatedIntegrationEvent")]
public record GradeUpdatedIntegrationEvent(
    Guid Id,
    int GradeNumber,
    string Name,
    string Code
) : IntegrationEvent;
