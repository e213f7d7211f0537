/*
 * Generic seeders built on EntityBaseSeeder that supply no fixed rows, with variants that switch
 * on storeAddedItems or build fake children from a parent's items. A parent-driven seeder looks
 * among the registered IDataSeeder services for one implementing IDataSeederExtended of the parent
 * type and reads its StoredAddedItems. It then finds a registered faker that builds an entity from
 * a parent and asks it for one to five children per parent. EntitySeederExtensions registers the
 * validated seeder options and the data seeders from the given assemblies.
 */
using System.Reflection;
using BuildingBlocks.Core.Model;
using BuildingBlocks.EFCore;
using BuildingBlocks.ServiceContracts.FakeData;
using BuildingBlocks.Validation.Extensions;
using Microsoft.AspNetCore.Hosting;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BuildingBlocks.ServiceContracts.EfHelpers;

public class DefaultEntitySeeder<TDbContext, TEntity, TId> : EntityBaseSeeder<TDbContext, TEntity, TId>
    where TEntity : class, IAggregate<TId> where TDbContext : DbContext, IDbContext
{
    /// <summary>
    /// The context argument is not passed on; seeding runs through the base overload that takes
    /// only the token.
    /// </summary>
    public override async Task SeedAllAsync<TContext>(TContext context, CancellationToken cancellationToken = default)
    {
        await base.SeedAllAsync(cancellationToken);
    }

    public DefaultEntitySeeder(IServiceProvider sp, TDbContext context, ILogger<EntityBaseSeeder<TDbContext, TEntity, TId>> logger, IWebHostEnvironment env)
        : base(sp, context, logger, env)
    {
    }

    /// <summary>
    /// No preconfigured rows are given for any entity type.
    /// </summary>
    protected override IEnumerable<TEntity> GetPreconfiguredItems()
    {
        return Array.Empty<TEntity>();
    }
}

public class DefaultEntitySeeder<TDbContext, TEntity> : DefaultEntitySeeder<TDbContext, TEntity, Guid>
    where TEntity : class, IAggregate<Guid> where TDbContext : DbContext, IDbContext
{
    public DefaultEntitySeeder(IServiceProvider sp, TDbContext context, ILogger<EntityBaseSeeder<TDbContext, TEntity, Guid>> logger, IWebHostEnvironment env)
        : base(sp, context, logger, env)
    {
    }
}

public class DefaultEntitySeederStorable<TDbContext, TEntity> : DefaultEntitySeeder<TDbContext, TEntity>
    where TEntity : class, IAggregate<Guid> where TDbContext : DbContext, IDbContext
{
    /// <summary>
    /// Overridden to true so this variant has the base seeder's storeAddedItems switch on.
    /// </summary>
    protected override bool storeAddedItems => true;

    public DefaultEntitySeederStorable(IServiceProvider sp, TDbContext context, ILogger<EntityBaseSeeder<TDbContext, TEntity, Guid>> logger, IWebHostEnvironment env)
        : base(sp, context, logger, env)
    {
    }
}

public class DefaultEntitySeederWithParentDefault<TDbContext, TEntity, TParent> : DefaultEntitySeeder<TDbContext, TEntity>
    where TEntity : class, IAggregate<Guid> where TDbContext : DbContext, IDbContext where TParent : class, IAggregate<Guid>
{
    /// <summary>
    /// long.MaxValue as the threshold means any row count short of long.MaxValue is below it, so
    /// the count never blocks fake data here.
    /// </summary>
    protected override long seedFakeData_IfCountLessThan => long.MaxValue;

    public DefaultEntitySeederWithParentDefault(IServiceProvider sp, TDbContext context, ILogger<EntityBaseSeeder<TDbContext, TEntity, Guid>> logger, IWebHostEnvironment env)
        : base(sp, context, logger, env)
    {
    }

    protected override async Task<List<TEntity>> GetFakeItems()
    {
        var items = new List<TEntity>();
        // The first seeder whose runtime type implements IDataSeederExtended of the parent is
        // taken; when none is found the cast yields null and the parent list is empty.
        var parentSeeder = _sp.GetServices<IDataSeeder>().FirstOrDefault(f => f.GetType().IsAssignableTo(typeof(IDataSeederExtended<TParent>)));
        var parentItems = ((IDataSeederExtended<TParent>)parentSeeder)?.StoredAddedItems ?? new List<TParent>();
        _logger.LogTrace("Seeder GetFakeItems {seeder} {parentItems}", GetType().Name, parentItems.Count);
        // With no parent items, no faker is looked up and an empty list is returned.
        if (parentItems.Count > 0)
        {
            // Fakers are resolved by their entity-only interface and filtered by runtime type to
            // one that also builds from a parent; if none is registered, nothing is generated.
            var faker = (ICustomAutoFaker<TParent, TEntity, Guid>)_sp.GetServices<ICustomAutoFaker<TEntity, Guid>>()
                .FirstOrDefault(f =>
                    f.GetType().IsAssignableTo(
                        typeof(ICustomAutoFaker<TParent, TEntity, Guid>)));
            if (faker != null)
                foreach (var parentItem in parentItems)
                    items.AddRange(await faker.GenerateList(parentItem, (parentItems.IndexOf(parentItem) % 5) + 1));
        }

        return items;
    }
}

/// <summary>
/// Same flow as the Guid version above, with separate key types for the entity and its parent.
/// </summary>
public class DefaultEntitySeederWithParentDefault<TDbContext, TEntity, TParent, TEntityId, TParentId> : DefaultEntitySeeder<TDbContext, TEntity, TEntityId>
    where TEntity : class, IAggregate<TEntityId> where TDbContext : DbContext, IDbContext where TParent : class, IAggregate<TParentId>
{
    protected override long seedFakeData_IfCountLessThan => long.MaxValue;

    public DefaultEntitySeederWithParentDefault(IServiceProvider sp, TDbContext context, ILogger<EntityBaseSeeder<TDbContext, TEntity, TEntityId>> logger, IWebHostEnvironment env)
        : base(sp, context, logger, env)
    {
    }

    protected override async Task<List<TEntity>> GetFakeItems()
    {
        var items = new List<TEntity>();
        var parentSeeder = _sp.GetServices<IDataSeeder>().FirstOrDefault(f => f.GetType().IsAssignableTo(typeof(IDataSeederExtended<TParent>)));
        var parentItems = ((IDataSeederExtended<TParent>)parentSeeder)?.StoredAddedItems ?? new List<TParent>();
        _logger.LogTrace("Seeder GetFakeItems {seeder} {parentItems}", GetType().Name, parentItems.Count);
        if (parentItems.Count > 0)
        {
            var faker = (ICustomAutoFaker<TParent, TEntity, TEntityId>)_sp.GetServices<ICustomAutoFaker<TEntity, TEntityId>>()
                .FirstOrDefault(f =>
                    f.GetType().IsAssignableTo(
                        typeof(ICustomAutoFaker<TParent, TEntity, TEntityId>)));
            if (faker != null)
            {
                foreach (var parentItem in parentItems)
                    items.AddRange(await faker.GenerateList(parentItem, (parentItems.IndexOf(parentItem) % 5) + 1));
            }
        }

        return items;
    }
}

public static class EntitySeederExtensions
{
    /// <summary>
    /// Options are registered with validation before the seeders that read them.
    /// </summary>
    public static void AddCustomEntitiesSeeders(this IServiceCollection services, params Assembly[] assemblies)
    {
        services.AddValidateOptions<DataSeederOptions>();
        services.AddCustomDataSeeders(assemblies);
    }
}
