/*
 * Resolves a tenant's host name and runs a callback once per tenant of the current group, each
 * inside its own tenant-bound service scope whose host domain comes from that resolver. The
 * callback's results are streamed back either one tenant at a time in list order, or concurrently
 * through an unbounded channel in completion order.
 */
using BuildingBlocks.LordezoTenants.Models;
using BuildingBlocks.Tenants;
using JetBrains.Annotations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System.Runtime.CompilerServices;
using System.Threading.Channels;
using Microsoft.Extensions.Logging;
 using App.Grpc.Protobuf.Common.v1.DTO;

namespace BuildingBlocks.Web;

public static class CurrentTenantExtension2
{
  
    public static string GetTenantHostDomain(this IServiceProvider sp, ApplicationTenantInfo? currentTenant,
        IConfiguration? _configuration = null)
    {
        var currentTenantInfo = currentTenant?.Identifier ?? sp.GetRequiredService<ICurrentTenantAndUserProvider>().GetCurrentTenantIdentifier();
        return GetHostDomainByTenantIdentifier(sp, currentTenantInfo, _configuration);
    }
 
    public static string GetHostDomainByTenantIdentifier(this IServiceProvider sp, string? tenantIdentifier,
        IConfiguration? _configuration = null)
    {
        // An identifier that already contains a dot is taken as a full host name and returned
        // unchanged, without reading configuration.
        if (tenantIdentifier?.Contains(".") == true)
        {
            return tenantIdentifier!;
        }

        _configuration ??= sp.GetRequiredService<IConfiguration>();
        string? domainFormat = null;
        if (string.IsNullOrEmpty(domainFormat?.Trim()))
            domainFormat = "__tenant__." + (_configuration.GetValue<string>("DefaultDomainName",
                    _configuration.GetValue<string>("AppOptions:DefaultDomain")) ?? "default-domain.example")
                .Replace("https://", "")
                .Replace("__tenant__.", "")
                .Replace("_tenant_.", "")
                .Replace("http://", "")
                .Split("/")
                .First();
        return domainFormat.Replace("__tenant__", tenantIdentifier?.Replace(" ", "_") ?? "");
    } 
  
    public static async IAsyncEnumerable<TResult> DoForAllTenantsGroupAsync<TResult>(
        [NotNull] this IServiceProvider _sp,
        Func<AsyncServiceScope, ApplicationTenantInfo, Task<TResult>> func, CommonGetAllReqDto? tenantsRequest = null, bool enableParallel = false,
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        var currentTenant = _sp.GetRequiredService<ICurrentTenantAndUserProvider>();
        var tenants = await _sp.GetRequiredService<ICurrentGroupTenants>().GetAllTenantsAsync(tenantsRequest,cancellationToken);
        // Cancellation seen after the tenant list has loaded ends the sequence quietly, with no
        // results and no exception.
        if (cancellationToken.IsCancellationRequested)
        {
            yield break;
        }
        
        if (!enableParallel)
        {
            foreach (var tenant in tenants)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // The scope carries the caller's user id and name ("Unknown" if absent), and it is
                // disposed only after the consumer moves the iterator past this item.
                await using var tenantScope = _sp.CreateTenantAsyncScope(tenant,
                    tenantHostDomain: _sp.GetTenantHostDomain(tenant),
                    userName: currentTenant.GetCurrentUserName() ?? "Unknown",
                    userId: currentTenant.GetCurrentUserId());
                yield return await func(tenantScope, tenant);
            }

            yield break;
        }
        
        // Parallel implementation with Channels
        var channel = Channel.CreateUnbounded<TResult>();

        // Producer task
        var tasks = tenants.Select(async tenant =>
        {
            // A cancelled tenant drops out silently; any other exception faults its task and
            // reaches the caller through producerTask.
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                await using var tenantScope = _sp.CreateTenantAsyncScope(tenant,
                    tenantHostDomain: _sp.GetTenantHostDomain(tenant),
                    userName: currentTenant.GetCurrentUserName() ?? "Unknown",
                    userId: currentTenant.GetCurrentUserId());
                var result = await func(tenantScope, tenant);
                // The scope is disposed as soon as this write returns, before the consumer reads
                // the result.
                await channel.Writer.WriteAsync(result, cancellationToken);
            }
            catch (OperationCanceledException)
            {
                // Ignore
            }
        });

        // Run the producer tasks in background
        var producerTask = Task.Run(async () =>
        {
            try
            {
                // Select is lazy, so the tenant tasks start only here, all at once, with no
                // concurrency limit.
                await Task.WhenAll(tasks);
            }
            finally
            {
                // Completing the writer even on failure lets the reader loop below finish instead
                // of waiting forever.
                channel.Writer.Complete();
            }
        });

        // Consumer
        await foreach (var item in channel.Reader.ReadAllAsync(cancellationToken))
        {
            yield return item;
        }
        
        // Any tenant failure is rethrown here, after every written result has been yielded.
        await producerTask;
    }
}
