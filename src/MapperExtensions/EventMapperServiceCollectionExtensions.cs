/*
 * Registers the audit-log mapper as a scoped IEventMapper and returns the same collection, so
 * calls can be chained.
 */
using BuildingBlocks.Core;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.ServiceContracts.MapperExtensions;

public static class EventMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAuditLogEventMapper(this IServiceCollection services)
    {
        services.AddScoped<IEventMapper, EventMapperAuditLogs>();

        return services;
    }
}
