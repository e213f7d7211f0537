/*
 * Extends the application DbContext with model conventions and transaction helpers. When the model
 * is built, soft-deletable entities get a hidden IsDeleted flag and a filter, and aggregate
 * versions become concurrency tokens. At most one manually opened transaction is kept in a field
 * that Begin, Commit and Rollback share, and Commit and Rollback dispose and clear it in finally
 * blocks. ExecuteTransactionalAsync instead opens its own transaction inside the provider's
 * execution strategy, so a retry reruns the whole unit. Domain events are collected from tracked
 * aggregates and cleared in a separate call, so callers read them before marking them committed.
 */
using System.Collections.Immutable;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Reflection;
using BuildingBlocks.Abstractions.CQRS.Events.Internal;
using BuildingBlocks.Abstractions.Persistence;
using BuildingBlocks.Core.Event;
using BuildingBlocks.Core.Model;
using BuildingBlocks.EFCore;
using BuildingBlocks.Web;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.DependencyInjection;

namespace BuildingBlocks.Core.Persistence.EfCore;

public abstract class EfDbContextBase : AppDbContextBase, IDbContext, IDbFacadeResolver, IDomainEventContext
{
    /// <summary>
    /// The transaction opened by BeginTransactionAsync, or null when none is open.
    /// </summary>
    private IDbContextTransaction? _currentTransaction;

    protected EfDbContextBase(
        DbContextOptions options,
        ICurrentTenantAndUserProvider currentTenantAndUserProvider
    ) : base(options, currentTenantAndUserProvider)
    {
    }

    protected EfDbContextBase(
        DbContextOptionsBuilder options,
        ICurrentTenantAndUserProvider currentTenantAndUserProvider
    ) : base(options.Options, currentTenantAndUserProvider)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base model is built first, so the entity types it configures are already present
        // when the two scans below run.
        base.OnModelCreating(modelBuilder);

        AddingSofDeletes(modelBuilder);
        AddingVersioning(modelBuilder);
    }

    private static void AddingVersioning(ModelBuilder builder)
    {
        // Only entity types whose CLR type implements IHaveAggregateVersion get a concurrency
        // token.
        var entityTypes = builder.Model
            .GetEntityTypes()
            .Where(x => x.ClrType.IsAssignableTo(typeof(IHaveAggregateVersion)));
        foreach (var entityType in entityTypes!)
        {
            // Making OriginalVersion a concurrency token makes EF check its original value on
            // update and delete. A row changed meanwhile then causes a
            // DbUpdateConcurrencyException.
            builder
                .Entity(entityType.ClrType)
                .Property(nameof(IHaveAggregateVersion.OriginalVersion))
                .IsConcurrencyToken();
        }
    }

    private static void AddingSofDeletes(ModelBuilder builder)
    {
        // Types that also implement IHaveIgnoreSoftDelete are left without the flag and filter.
        var entityTypes = builder
            .Model
            .GetEntityTypes()
            .Where(x => x.ClrType.IsAssignableTo(typeof(IHaveSoftDelete)) &&
                        !x.ClrType.IsAssignableTo(typeof(IHaveIgnoreSoftDelete)));

        foreach (var entityType in entityTypes)
        {
            //add the new shadow property to the model
            entityType.AddProperty("IsDeleted", typeof(bool));

            var parameter = Expression.Parameter(entityType.ClrType);

            //EF.Property<bool>(post, "IsDeleted)
            var prop = typeof(EF)
                .GetMethod(nameof(EF.Property), BindingFlags.Static | BindingFlags.Public)
                ?.MakeGenericMethod(typeof(bool));
            // If EF.Property cannot be resolved, the type keeps the shadow property but gets no
            // filter.
            if (prop == null)
            {
                continue;
            }

            var propertyMethodCall = Expression.Call(
                prop,
                parameter,
                Expression.Constant("IsDeleted")
            );

            //EF.Property<bool>(post, "IsDeleted") == false
            var compareExpression =
                Expression.MakeBinary(
                    ExpressionType.Equal,
                    propertyMethodCall,
                    Expression.Constant(false)
                );

            // Builds e => EF.Property<bool>(e, "IsDeleted") == false as a global query filter, so
            // queries on the type leave out rows flagged as deleted unless filters are ignored.
            var lambda = Expression.Lambda(compareExpression, parameter);
            builder.Entity(entityType.ClrType).HasQueryFilter(lambda);
        }
    }

    /// <summary>
    /// Only one transaction is held at a time; a second call while one is open is ignored, and the
    /// isolation level is passed on to the provider.
    /// </summary>
    public async Task BeginTransactionAsync(IsolationLevel isolationLevel,
        CancellationToken cancellationToken = default)
    {
        if (_currentTransaction == null)
        {
            _currentTransaction = await Database.BeginTransactionAsync(isolationLevel, cancellationToken);
        }
    }

    public async Task CommitTransactionAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // Pending changes are saved first, so they are written inside the open transaction
            // before it commits.
            await SaveChangesAsync(cancellationToken);

            await _currentTransaction?.CommitAsync(cancellationToken)!;
        }
        catch
        {
            // On any failure the transaction is rolled back and the original exception is
            // rethrown. The finally block below still clears the field.
            await RollbackTransactionAsync(cancellationToken);
            throw;
        }
        finally
        {
            _currentTransaction?.Dispose();
            _currentTransaction = null;
        }
    }

    public async Task RollbackTransactionAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            await _currentTransaction?.RollbackAsync(cancellationToken)!;
        }
        finally
        {
            // The transaction is disposed and cleared even when rollback fails, so a later
            // BeginTransactionAsync can open a new one.
            _currentTransaction?.Dispose();
            _currentTransaction = null;
        }
    }

    public Task<bool> SaveEntitiesAsync(CancellationToken cancellationToken = default)
    {
        return Task.FromResult(true);
    }

    /// <summary>
    /// Runs the operation through the provider's execution strategy. A retrying strategy calls the
    /// operation again after transient failures, so it must be safe to repeat.
    /// </summary>
    public Task RetryOnExceptionAsync(Func<Task> operation)
    {
        return Database.CreateExecutionStrategy().ExecuteAsync(operation);
    }

    public Task<TResult> RetryOnExceptionAsync<TResult>(Func<Task<TResult>> operation)
    {
        return Database.CreateExecutionStrategy().ExecuteAsync(operation);
    }

    public IReadOnlyList<IDomainEvent> GetAllUncommittedEvents()
    {
        // Events are flattened in change-tracker order and copied, so clearing them afterwards
        // leaves the returned list intact.
        var events = ChangeTracker
            .Entries<IAggregate>()
            .Where(x => x.Entity.DomainEvents.Any())
            .SelectMany(x => x.Entity.DomainEvents)
            .ToList();

        return events.ToImmutableList();
    }

    public void MarkUncommittedDomainEventAsCommitted()
    {
        // ToList ends the tracker query before any aggregate clears its events.
        ChangeTracker
            .Entries<IAggregate>()
            .Where(x => x.Entity.DomainEvents.Any())
            .ToList()
            .ForEach(x => x.Entity.ClearDomainEvents());
    }

    public Task ExecuteTransactionalAsync(
        Func<Task> action,
        CancellationToken cancellationToken = default
    )
    {
        // The transaction is opened inside the strategy delegate, so each retry starts a fresh
        // one. It commits without calling SaveChangesAsync, so the action must save its own
        // changes, and it does not use the field transaction.
        return Database.CreateExecutionStrategy().ExecuteAsync(
            async () =>
            {
                // Achieving atomicity
                // https://learn.microsoft.com/en-us/ef/core/saving/transactions#controlling-transactions
                await using var transaction = await Database.BeginTransactionAsync(cancellationToken);

                try
                {
                    await action();
                    await transaction.CommitAsync(cancellationToken);
                }
                catch
                {
                    // Rolls back, then rethrows, so the execution strategy sees the failure. The
                    // await using disposes the transaction either way.
                    await transaction.RollbackAsync(cancellationToken);
                    throw;
                }
            });
    }

    public Task<T> ExecuteTransactionalAsync<T>(
        Func<Task<T>> action,
        CancellationToken cancellationToken = default
    )
    {
        // Works like the version above, but the action's result is returned only after the commit
        // succeeds.
        return Database.CreateExecutionStrategy().ExecuteAsync(
            async () =>
            {
                // Achieving atomicity
                // https://learn.microsoft.com/en-us/ef/core/saving/transactions#controlling-transactions
                await using var transaction = await Database.BeginTransactionAsync(cancellationToken);

                try
                {
                    var result = await action.Invoke();
                    await transaction.CommitAsync(cancellationToken);

                    return result;
                }
                catch
                {
                    await transaction.RollbackAsync(cancellationToken);
                    throw;
                }
            });
    }
}
