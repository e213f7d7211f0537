using BuildingBlocks.Core;
using BuildingBlocks.Core.Event;
using BuildingBlocks.LordezoTenants;
using BuildingBlocks.ServiceContracts.Consumers;
using BuildingBlocks.ServiceContracts.IntegrationEvents.Configurations;

namespace Example;

/// <summary> Migrates and seeds the database of a created tenant. </summary>
public class TenantCreatedConsumer(ILordezoTenantsService tenantsService, ILogger<BaseTenantCreatedConsumerHandler<OrdersDbContext>> logger,
    IServiceProvider sp) : BaseTenantCreatedConsumerHandler<OrdersDbContext>(tenantsService, logger, sp);

/// <summary> Runs the commands that OrderEventMapper maps a general action of another service to. </summary>
public class GeneralActionConsumer(ILogger<BaseIntegrationEventConsumerHandler<GeneralActionIntegrationEvent>> logger, IServiceProvider sp)
    : BaseIntegrationEventConsumerHandler<GeneralActionIntegrationEvent>(logger, sp);

/// <summary> Maps the general action "SaveOrder" (recordId, extraFields Customer, items) to SaveOrder. </summary>
public class OrderEventMapper : IEventMapperV2
{
    public Task<IEnumerable<IInternalCommand>> MapToInternalCommandsAsync(IIntegrationEvent @event) =>
        Task.FromResult<IEnumerable<IInternalCommand>>(@event is GeneralActionIntegrationEvent { actionName: "SaveOrder" } action
            ?
            [
                new SaveOrder(Guid.TryParse(action.recordId, out var id) ? id : null, action.extraFields?.GetValueOrDefault("Customer"),
                    (action.items ?? []).Select(i => new OrderLineDto(i.ItemCode, (double)(i.Qty ?? 0), (double)(i.Price ?? 0))).ToList())
            ]
            : []);
}
