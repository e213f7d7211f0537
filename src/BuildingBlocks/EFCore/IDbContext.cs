/*
 * The unit of work of a service's context. Program resolves IDbContext to the scoped
 * OrdersDbContext, so within one scope every user of this interface shares that context and its
 * tracked changes.
 */
using System.Data;

namespace BuildingBlocks.EFCore;

/// <summary>
/// The unit of work a service's DbContext offers: saving, its own transaction, retries and
/// transactional execution.
/// </summary>
public interface IDbContext
{
    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// IsolationLevel comes from System.Data, which is why that namespace is imported.
    /// </summary>
    Task BeginTransactionAsync(IsolationLevel isolationLevel, CancellationToken cancellationToken = default);

    Task CommitTransactionAsync(CancellationToken cancellationToken = default);

    Task RollbackTransactionAsync(CancellationToken cancellationToken = default);

    Task<bool> SaveEntitiesAsync(CancellationToken cancellationToken = default);

    Task RetryOnExceptionAsync(Func<Task> operation);

    /// <summary>
    /// The generic overloads of the retry and transactional calls return the operation's result to
    /// the caller.
    /// </summary>
    Task<TResult> RetryOnExceptionAsync<TResult>(Func<Task<TResult>> operation);

    Task ExecuteTransactionalAsync(Func<Task> action, CancellationToken cancellationToken = default);

    Task<T> ExecuteTransactionalAsync<T>(Func<Task<T>> action, CancellationToken cancellationToken = default);
}
