/*
 * After a request's handler returns, this turns the change tracker's pending changes for CQRS
 * commands into audit events. It collects each tracked entry that is not Unchanged and whose type
 * is not marked ignored. It groups those entries under the aggregate root each belongs to and
 * serializes each group's property changes to compact JSON. Each group yields one
 * CreateAuditLogsDomainEvent, passed to the root's public AddDomainEvent method. Changes the
 * handler already saved are Unchanged and produce nothing.
 */
using System.Reflection;
using System.Text.Json;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using BuildingBlocks.ServiceContracts.IntegrationEvents.AuditService.AuditLog;
using BuildingBlocks.Core.Event;
using BuildingBlocks.Core.Model;
using BuildingBlocks.EFCore;
using BuildingBlocks.Web;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Logging;

namespace BuildingBlocks.ServiceContracts.CQRSHelpers.Behaviors;

public class AuditRecordingBehavior<TRequest, TResponse> : IPipelineBehavior<TRequest, TResponse>
    where TRequest : IRequest<TResponse>
{
    private readonly AppDbContextBase _dbContext;
    private readonly ICurrentTenantAndUserProvider _currentUserTenant;
    private readonly ILogger<AuditRecordingBehavior<TRequest, TResponse>> _logger;

    public AuditRecordingBehavior(
        IDbContext dbContext,
        ICurrentTenantAndUserProvider currentUserTenant,
        ILogger<AuditRecordingBehavior<TRequest, TResponse>> logger)
    {
        // The as-cast leaves this field null for any other IDbContext implementation, so the
        // change-tracker reads below need an AppDbContextBase to be injected.
        _dbContext = dbContext as AppDbContextBase;
        _currentUserTenant = currentUserTenant;
        _logger = logger;
    }

    public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next,
        CancellationToken cancellationToken)
    {
        // The handler runs first so that its unsaved changes are in the change tracker. If it
        // throws, nothing is audited and the exception propagates.
        var response = await next();

        if (!GenericExtensions.IsCQRSCommand(typeof(TRequest)))
            return response;

        _logger.LogInformation("Recording audit logs for {RequestType}", typeof(TRequest).Name);

        // 1. Filter relevant entries
        var changedEntries = GetChangedEntries();

        // 2. Group by Aggregate
        var entriesByRoot = GroupEntriesByAggregateRoot(changedEntries);

        // 3. Create ONE log per Aggregate
        foreach (var (rootEntity, rootEntries) in entriesByRoot)
        {
            // Errors while building an aggregate's log are logged and swallowed there, so the
            // command's response is still returned.
            await ProcessAggregateChanges(rootEntity, rootEntries);
        }

        return response;
    }

    private List<EntityEntry> GetChangedEntries()
    {
        // A type carrying IgnoreAuditCreationAttribute with IsIgnore true is dropped. A missing
        // attribute, or IsIgnore false, keeps the entry.
        return _dbContext.ChangeTracker.Entries()
            .Where(e => e.State != EntityState.Unchanged)
            .Where(e => e.Entity.GetType().GetCustomAttribute<IgnoreAuditCreationAttribute>()?.IsIgnore != true)
            .ToList();
    }

    /// <summary>
    /// Each group's root comes from the first unclaimed entry met in list order. Every unclaimed
    /// entry whose root, looked up against that root, equals it joins the group and is claimed, so
    /// an entry lands in at most one group.
    /// </summary>
    private Dictionary<object, List<EntityEntry>> GroupEntriesByAggregateRoot(List<EntityEntry> entries)
    {
        var groups = new Dictionary<object, List<EntityEntry>>();
        var processedEntities = new HashSet<object>();
        _logger.LogInformation("Grouping {EntriesData} changed entries for audit processing", entries);
        foreach (var entry in entries)
        {
            try
            {
                if (processedEntities.Contains(entry.Entity))
                    continue;

                // With no candidate root, the ownership and foreign-key checks are skipped. The
                // root is then the first non-null aggregate-typed property, or else the entity
                // itself. For example, an OrderLine met before its Order, with no Order navigation
                // loaded, becomes its own root.
                var root = FindAggregateRoot(entry);

                // Skip if aggregate already has audit log
                if (root == null || HasExistingAuditEvent(root))
                    continue;

                // Create or get group for this aggregate
                if (!groups.TryGetValue(root, out var aggregateEntries))
                {
                    aggregateEntries = new List<EntityEntry>();
                    groups[root] = aggregateEntries;
                }

                // Add all entries for this aggregate
                foreach (var e in entries)
                {
                    if (!processedEntities.Contains(e.Entity))
                    {
                        // Passing root enables the ownership and foreign-key matches, and both
                        // return root itself. Only the navigation scan or the fallback can yield a
                        // different object, which leaves e for a later group. The current entry
                        // always resolves back to root and is claimed here.
                        var eRoot = FindAggregateRoot(e, root);
                        if (eRoot != null && eRoot.Equals(root))
                        {
                            aggregateEntries.Add(e);
                            processedEntities.Add(e.Entity);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failing entry is skipped, and entries already claimed into its group stay
                // there.
                _logger.LogError(ex, "Error processing audit for {EntityType}", entry.Entity.GetType().Name);
            }
        }

        return groups;
    }

    private object? FindAggregateRoot(EntityEntry entry, object? RootType = null)
    {
        var entity = entry.Entity;

        // Check ownership
        if (entry.Metadata.IsOwned())
        {
            var ownership = entry.Metadata.FindOwnership();
            var principalNav = ownership?.DependentToPrincipal;
            // This is reference equality: the owner navigation must hold the very RootType
            // instance.
            if (principalNav != null && RootType != null && entry.Reference(principalNav.Name).CurrentValue == RootType)
            {
                return RootType;
            }
        }

        // Check foreign keys for aggregate principals: the entry belongs to the root whose key its
        // foreign key holds
        foreach (var fk in entry.Metadata.GetForeignKeys())
        {
            var principalEntityType = fk.PrincipalEntityType;
            // This matches only when the principal is an aggregate of RootType's exact CLR type
            // and the foreign-key values equal RootType's principal-key values position by
            // position. SequenceEqual compares boxed values with Equals, so a key of 42 on both
            // sides matches.
            if (typeof(IAggregate).IsAssignableFrom(principalEntityType.ClrType) &&
                RootType != null && principalEntityType.ClrType == RootType.GetType() &&
                fk.Properties.Select(p => entry.Property(p.Name).CurrentValue).SequenceEqual(
                    fk.PrincipalKey.Properties.Select(p => _dbContext.Entry(RootType).Property(p.Name).CurrentValue)))
            {
                return RootType;
            }
        }

        // Check navigation properties recursively
        foreach (var prop in entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            // When several aggregate properties are set, reflection's property order decides which
            // one wins, and the winner may be an aggregate other than RootType.
            if (typeof(IAggregate).IsAssignableFrom(prop.PropertyType))
            {
                var root = prop.GetValue(entity);
                if (root != null) return root;
            }
        }

        // Fallback: Treat entity itself as root
        return entity;
    }

    private Task ProcessAggregateChanges(object rootEntity, List<EntityEntry> rootEntries)
    {
        try
        {
            var rootEntry = _dbContext.Entry(rootEntity);
            var primaryKeyValue = GetPrimaryKeyValue(rootEntry);
            var rootType = rootEntity.GetType().Name;
            var rootAssemblyName = rootEntity.GetType().Assembly.GetName().Name ?? "Unknown";
            var changes = SerializeAllChanges(rootEntries);

            var domainEvent = CreateAuditLogEvent(rootEntry, primaryKeyValue, rootType, rootAssemblyName, changes);
            AddDomainEventToAggregate(rootEntity, domainEvent);

            _logger.LogInformation(
                "Attaching audit log to aggregate {RootType} with ID {RootId}",
                rootType,
                primaryKeyValue);
        }
        catch (Exception ex)
        {
            _logger.LogCritical(ex, "Failed to process audit for {RootType}", rootEntity.GetType().Name);
        }

        return Task.CompletedTask;
    }

    private CreateAuditLogsDomainEvent CreateAuditLogEvent(
        EntityEntry rootEntry, string rootId, string rootType, string assemblyName, string changes)
    {
        // The recorded state is the root's own state, so a root whose children alone changed is
        // logged as Unchanged.
        return new CreateAuditLogsDomainEvent(
            Guid.NewGuid(),
            rootType,
            assemblyName,
            _currentUserTenant.GetCurrentUserId(),
            rootEntry.State.ToString(),
            changes,
            DateTime.UtcNow,
            new Dictionary<string, string>())
        {
            RecordId = rootId ?? "Pending"
        };
    }

    private void AddDomainEventToAggregate(object aggregate, IDomainEvent domainEvent)
    {
        var addEventMethod = aggregate.GetType().GetMethod("AddDomainEvent");
        // GetMethod finds only a public method of this name. If none exists, the event is not
        // attached. If the name is overloaded, GetMethod throws AmbiguousMatchException, which the
        // caller's catch logs.
        addEventMethod?.Invoke(aggregate, [domainEvent]);
    }

    private bool HasExistingAuditEvent(object root)
    {
        if (root is IAggregate aggregate)
        {
            // Only IAggregate types are checked, so any other root is never treated as already
            // audited.
            return aggregate.DomainEvents.Any(e => e is CreateAuditLogsDomainEvent);
        }

        return false;
    }

    private string SerializeAllChanges(List<EntityEntry> entries)
    {
        var serializedChanges = entries
            .Select(SerializeEntryChanges)
            .Where(c => c != null)
            .ToList();

        // This produces a compact JSON array, e.g.
        // [{"Entity":"OrderLine","Key":"7","State":"Modified","Changes":{"Quantity":{"Original":1,"Modified":3}}}].
        return JsonSerializer.Serialize(serializedChanges, new JsonSerializerOptions { WriteIndented = false });
    }

    private object? SerializeEntryChanges(EntityEntry entry)
    {
        var entityType = entry.Entity.GetType().Name;
        var primaryKeyValue = GetPrimaryKeyValue(entry);
        var changes = GetPropertyChanges(entry);

        // Include deleted entities even without property changes
        if (!changes.Any() && entry.State != EntityState.Deleted)
            return null;

        // A deleted entry with no differing values gets the text "Entity deleted" as its Changes.
        // An Added or Modified entry with nothing left after skipping returns null and is filtered
        // out.
        return new
        {
            Entity = entityType,
            Key = primaryKeyValue,
            State = entry.State.ToString(),
            Changes = changes.Any() ? (object)changes : "Entity deleted"
        };
    }

    private Dictionary<string, object> GetPropertyChanges(EntityEntry entry)
    {
        var changes = new Dictionary<string, object>();

        foreach (var prop in entry.Properties)
        {
            if (ShouldSkipProperty(prop)) continue;

            if (HasValueChange(entry, prop))
            {
                changes[prop.Metadata.Name] = new
                {
                    Original = prop.OriginalValue,
                    Modified = prop.CurrentValue
                };
            }
        }

        return changes;
    }

    private bool ShouldSkipProperty(PropertyEntry prop)
    {
        // Foreign keys and properties marked IgnoreAuditCreation are left out. A shadow property
        // has no PropertyInfo, so it is skipped only when it is a foreign key.
        return prop.Metadata.PropertyInfo?.IsDefined(typeof(IgnoreAuditCreationAttribute)) == true ||
               prop.Metadata.IsForeignKey();
    }

    private bool HasValueChange(EntityEntry entry, PropertyEntry prop)
    {
        // Added entries report every remaining property. Other states report only values where
        // static Equals finds a difference, so a boxed 5 against 5 counts as no change.
        return entry.State == EntityState.Added ||
               !Equals(prop.OriginalValue, prop.CurrentValue);
    }

    private string GetPrimaryKeyValue(EntityEntry entry)
    {
        try
        {
            var pk = entry.Metadata.FindPrimaryKey();
            if (pk == null) return "Unknown";

            var values = pk.Properties
                .Select(p =>
                {
                    var propEntry = entry.Property(p.Name);
                    // A deleted entry's key is read from original values. Composite keys are
                    // joined in key order, so (OrderId 5, LineNo 2) gives "5,2", and a null part
                    // reads "null". A keyless type gives "Unknown".
                    var value = entry.State == EntityState.Deleted
                        ? propEntry.OriginalValue
                        : propEntry.CurrentValue;
                    return value?.ToString() ?? "null";
                });

            return string.Join(",", values);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error retrieving PK for {Entity}", entry.Metadata.Name);
            return "Error";
        }
    }
}
