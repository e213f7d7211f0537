/*
 * Carries an updated expense claim type's state in the same six fields, in the same order, as the
 * created and deleted events.
 */
using BuildingBlocks.EventBus.Attr;
using BuildingBlocks.EventBus.Events;
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.IntegrationEvents.LordezoHR.ExpenseClaimType;

/// <summary>
/// Guid is written as System.Guid because this file has no using directive for System.
/// </summary>
[EventName("LordezoHR.ExpenseClaimTypeUpdatedIntegrationEvent")]
public record ExpenseClaimTypeUpdatedIntegrationEvent(
        System.Guid Id,
        string Name,
        System.Guid BenefitId,
        string ExpenseTypeId,
        string Code,
        Dictionary<string, string> CustomFields) : IntegrationEvent;
