using System.Text.Json;
using BuildingBlocks.Abstractions.CQRS.Events.Internal;
using BuildingBlocks.Abstractions.Persistence;
using BuildingBlocks.Core;
using BuildingBlocks.Core.Event;
using BuildingBlocks.EFCore;
using BuildingBlocks.EventBus.Extensions;
using BuildingBlocks.Web;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using Serilog.Context;

namespace BuildingBlocks.ServiceContracts.CQRSHelpers.Behaviors;

/// <summary>
/// Opens a transaction, or joins the current one, runs the handler, then saves, commits and
/// dispatches domain events. Only the outermost call commits and dispatches. Requests that are not
/// CQRS commands (queries) skip the transaction entirely.
/// </summary>
public class EfTxV2Behavior<TRequest, TResponse> : IPipelineBehavior<TRequest, TResponse>
    where TRequest : IRequest<TResponse>
{
    private readonly IDbFacadeResolver _dbFacadeResolver;
    private readonly ILogger<EfTxV2Behavior<TRequest, TResponse>> _logger;
    private readonly IEventDispatcher _eventDispatcher;
    private readonly IDomainEventContext _domainEventContext;

    public EfTxV2Behavior(IDbFacadeResolver dbFacadeResolver,
        ILogger<EfTxV2Behavior<TRequest, TResponse>> logger,
        IEventDispatcher eventDispatcher, IDomainEventContext domainEventContext)
    {
        _dbFacadeResolver = dbFacadeResolver;
        _logger = logger;
        _eventDispatcher = eventDispatcher;
        _domainEventContext = domainEventContext;
    }

    public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next,
        CancellationToken cancellationToken)
    {
        using (LogContext.PushProperty("RequestObject", request, false))
        {
            // queries are passed straight through without a transaction
            if (!typeof(TRequest).IsCQRSCommand())
                return await next();
            _logger.LogInformation("{Prefix} Handled command {MediatrRequest}", nameof(EfTxV2Behavior<TRequest, TResponse>),
                typeof(TRequest).FullName);
            _logger.LogDebug("{Prefix} Handled command {MediatrRequest} with content {RequestContent}",
                nameof(EfTxV2Behavior<TRequest, TResponse>), typeof(TRequest).FullName, JsonSerializer.Serialize(request));
            _logger.LogInformation("{Prefix} Open the transaction for {MediatrRequest}", nameof(EfTxV2Behavior<TRequest, TResponse>),
                typeof(TRequest).FullName);

            // The execution strategy may retry the whole delegate on transient failures, so
            // everything inside it, including the handler, can run more than once.
            return await _dbFacadeResolver.Database.CreateExecutionStrategy()
                .ExecuteAsync(async () =>
                {
                    // Achieving atomicity
                    var isInnerTransaction = _dbFacadeResolver.Database.CurrentTransaction is not null;
                    // A nested call reuses the ambient transaction and leaves the save, the commit
                    // and the rollback to the outer call.
                    var transaction = _dbFacadeResolver.Database.CurrentTransaction ??
                                      await _dbFacadeResolver.Database.BeginTransactionAsync(cancellationToken);
                    var isCommitted = false;
                    try
                    {
                        var response = await next();

                        _logger.LogInformation("{Prefix} Executed the {MediatrRequest} request",
                            nameof(EfTxV2Behavior<TRequest, TResponse>), typeof(TRequest).FullName);

                        /// The reason we added the domain event after the transaction is that we are interested in always trying to keep our DB records committed.
                        /// If our domain event handler has any fault, it won't corrupt our EF transaction, and our data will be committed to the database.
                        if (!isInnerTransaction)
                        {
                            // Events are collected before SaveChanges and commit, so the ones
                            // raised during handling are still available to dispatch afterwards.
                            var domainEvents =
                                _domainEventContext
                                    .GetAllUncommittedEvents(); // we dont this event while when there is some inner transaction

                            if (_dbFacadeResolver is IDbContext dbContext)
                            {
                                await dbContext.SaveChangesAsync(cancellationToken);
                            }
                            else if (_domainEventContext is IDbContext outBoxContext)
                            {
                                await outBoxContext.SaveChangesAsync(cancellationToken);
                            }

                            await transaction.CommitAsync(cancellationToken);
                            isCommitted = true;

                            // Events are dispatched only after commit; a dispatch failure is then
                            // thrown after the data is already stored, and nothing is rolled back.
                            _domainEventContext.MarkUncommittedDomainEventAsCommitted();

                            await _eventDispatcher.SendAsync(domainEvents.ToArray(), typeof(TRequest),
                                cancellationToken: cancellationToken);
                        }

                        return response;
                    }
                    catch (Exception ex)
                    {
                        // The error is logged only when the failure came after the outer commit.
                        if (!isInnerTransaction & isCommitted)
                        {
                            _logger.LogError(
                                "Un Error on {Prefix} Executing the {MediatrRequest} request with Exception: {Exception}",
                                nameof(EfTxV2Behavior<TRequest, TResponse>), typeof(TRequest).FullName, ex);
                        }

                        if (!isInnerTransaction && !isCommitted)
                            await transaction.RollbackAsync(cancellationToken);
                        throw;
                    }
                });
        }
    }
}
