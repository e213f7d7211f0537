using System.Reflection;
using Bogus;
using BuildingBlocks.Core.Model;
using BuildingBlocks.EFCore;
using BuildingBlocks.EFCore.EFQuery;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using BuildingBlocks.ServiceContracts.FakeData;
using Microsoft.AspNetCore.Hosting;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;

namespace BuildingBlocks.ServiceContracts.EfHelpers;

/// <summary>
/// Base for seeders of one aggregate type: merges built-in items with JSON files under the seeder
/// folder, can refresh rows that already exist, skips rows matching on Id or a FieldSqlUnique
/// property, and can top up the table with sample items.
/// </summary>
public abstract class EntityBaseSeeder<TDbContext, TEntity, TId> : IDataSeederExtended<TEntity>
    where TEntity : class, IAggregate<TId>
    where TDbContext : DbContext, IDbContext
{
    protected IServiceProvider? _sp;

    public EntityBaseSeeder(
        IServiceProvider sp,
        TDbContext context,
        ILogger<EntityBaseSeeder<TDbContext, TEntity, TId>> logger,
        IWebHostEnvironment env
    ) : this(context, logger, env)
    {
        _sp = sp;
    }

    public EntityBaseSeeder(
        TDbContext context,
        ILogger<EntityBaseSeeder<TDbContext, TEntity, TId>> logger, IWebHostEnvironment env
    )
    {
        _context = context;
        _logger = logger;
        _env = env;
    }

    protected readonly TDbContext _context;
    protected readonly ILogger<EntityBaseSeeder<TDbContext, TEntity, TId>> _logger;

    protected readonly IWebHostEnvironment _env;

    protected List<TEntity> storedAddedItems = new();

    /// <summary>
    /// Read on every access, so changes to DataSeederOptions apply to the next seeding run; the
    /// entity's PerEntityOptions entry overrides the global values. Without a service provider every
    /// setting falls back to its default below.
    /// </summary>
    private DataSeederOptions? _dataSeederOptions => _sp?
        .GetService<IOptionsMonitor<DataSeederOptions>>()?.CurrentValue?.GetForEntity<TEntity>();

    protected virtual string fileName => _dataSeederOptions?.FileName ??
                                         typeof(TEntity).Name;

    protected virtual string seederFolderPath => "Setup";

    protected virtual bool updateExists => _dataSeederOptions?.UpdateExists ?? false;

    protected virtual bool seedOnlyIfEmpty => _dataSeederOptions?.SeedOnlyIfEmpty ?? true;

    protected virtual bool seedFakeData => _dataSeederOptions?.EnableFakeData ?? false;

    protected virtual int seedFakeData_Count => _dataSeederOptions?.FakeDataCount ?? 10;

    /// <summary>
    /// Samples are added only while the table has fewer rows than FakeDataWhenCountLessThan, which
    /// defaults to the number generated; with FakeDataCount 10 and 7 rows, another 10 are attempted.
    /// </summary>
    protected virtual long seedFakeData_IfCountLessThan =>
        _dataSeederOptions?.FakeDataWhenCountLessThan ?? seedFakeData_Count;

    protected virtual bool storeAddedItems => _dataSeederOptions?.StoreAddedItems ?? false;

    public virtual List<TEntity> StoredAddedItems => storedAddedItems;

    private List<TId> itemsIdLookup = new();

    /// <summary>
    /// Combines built-in items, {fileName}.json and {fileName}.{EnvironmentName}.json, in that
    /// order, keeping only Ids not already in the table. The sequence is lazy, so files are read
    /// again each time it is enumerated.
    /// </summary>
    protected virtual IEnumerable<TEntity> GetItemsFromFileOrFromPreconfiguredItems()
    {
        var jsonFilePath =
            Path.Combine(contentRootPath, seederFolderPath, $"{fileName}.json");
        var environmentName = _env.EnvironmentName;
        var jsonFilePath2 =
            Path.Combine(contentRootPath, seederFolderPath,
                $"{fileName}.{environmentName}.json");
        var result = GetPreconfiguredItems();
        if (File.Exists(jsonFilePath))
        {
            result = result.Concat(JsonConvert.DeserializeObject<List<TEntity>>(
                File.ReadAllText(jsonFilePath))
                             ?? new List<TEntity>());
        }

        if (File.Exists(jsonFilePath2))
        {
            result = result.Concat(JsonConvert.DeserializeObject<List<TEntity>>(
                File.ReadAllText(jsonFilePath2))
                             ?? new List<TEntity>());
        }

        // Filters against itemsIdLookup, so this must be called only after the lookup is loaded in
        // SeedAllAsync; before that the lookup is empty and nothing is filtered.
        return result.Where(f => !itemsIdLookup.Any(a => a.Equals(f.Id)));
    }

    /// <summary>
    /// Unlike the insert path this reads only the base JSON file, not the environment file, and
    /// keeps only Ids already stored.
    /// </summary>
    protected virtual IEnumerable<TEntity> GetItemsForUpdate()
    {
        var jsonFilePath =
            Path.Combine(contentRootPath, seederFolderPath, $"{fileName}.json");
        var result = new List<TEntity>(GetPreconfiguredItems());
        if (File.Exists(jsonFilePath))
        {
            result.AddRange(JsonConvert.DeserializeObject<List<TEntity>>(
                File.ReadAllText(jsonFilePath))
                            ?? new List<TEntity>());
        }

        return result.Where(f => itemsIdLookup.Any(a => a.Equals(f.Id)));
    }

    protected virtual string contentRootPath => "./";

    /// <summary>
    /// A {fileName}.fake.json file takes precedence over the registered ICustomAutoFaker; with
    /// neither, no sample items are returned.
    /// </summary>
    protected virtual async Task<List<TEntity>> GetFakeItems()
    {
        var jsonFilePath =
            Path.Combine(contentRootPath, seederFolderPath, $"{fileName}.fake.json");
        if (File.Exists(jsonFilePath))
        {
            return JsonConvert.DeserializeObject<List<TEntity>>(File.ReadAllText(jsonFilePath))
                   ?? new List<TEntity>();
        }

        var autoFaker = _sp?.GetService<ICustomAutoFaker<TEntity, TId>>();
        if (autoFaker != null)
            return await autoFaker.GenerateList(seedFakeData_Count);
        return new List<TEntity>();
    }

    public abstract Task SeedAllAsync<TContext>(TContext context,
        CancellationToken cancellationToken = default)
        where TContext : DbContext, IDbContext;

    protected virtual DelegateAddFunc? AddFunc => null;

    public delegate Task DelegateAddFunc(TEntity item, CancellationToken cancellationToken);

    /// <summary>
    /// Order of steps: check emptiness, load existing Ids, update existing rows, insert new rows,
    /// then add samples. The update step runs before the Id lookup filters inserts, and both use
    /// the same snapshot of Ids.
    /// </summary>
    public virtual async Task SeedAllAsync(CancellationToken cancellationToken = default)
    {
        _logger.LogTrace("Begin Seeding {seeder}", GetType().Name);
        Console.WriteLine("Begin Seeding {0}", GetType().Name);
        IEnumerable<TEntity>? items = null;
        var isEmpty = true;
        try
        {
            if (seedOnlyIfEmpty)
            {
                // If this query throws, isEmpty stays true and seeding continues as though the
                // table were empty.
                isEmpty = !await _context.Set<TEntity>().AsNoTracking().AnyAsync(cancellationToken);
            }
        }
        catch (Exception e)
        {
            _logger.LogWarning("Seeding Data Error {seeder} {msg} {stack}", GetType().Name,
                e.Message,
                e.StackTrace);
            Console.WriteLine("Warning: Seeding Data Error {0} {1} {2}", GetType().Name,
                e.Message,
                e.StackTrace);
        }


        // Uniqueness is judged on Id or any property marked FieldSqlUnique, combined with Or, so an
        // item is skipped when a row matches any one of its non-null values.
        var props = typeof(TEntity).GetProperties()
                    .Where(f => f.Name.Equals("Id")
                                || f.GetCustomAttribute(typeof(FieldSqlUniqueAttribute))
                                != null).ToList();

        // Used for item-by-item inserts and for samples. Each insert is saved on its own, so one
        // failing item does not undo the ones before it.
        async Task AddItemSrv(TEntity item, bool isFake = false)
        {
            var filters = props.Select(prop => GetUniqFilter(prop, item))
                               .Where(f => f != null)
                               .Select(f => f!)
                               .ToList();
            if (await _context.Set<TEntity>().ApplyFilter(filters).AnyAsync(cancellationToken))
                return;

            if (AddFunc != null)
            {
                await AddFunc(item, cancellationToken);
            }
            else
            {
                await _context.Set<TEntity>().AddAsync(item, cancellationToken);

                await _context.SaveChangesAsync(cancellationToken);
            }

            if (storeAddedItems)
                storedAddedItems.Add(item);
        }

        // With seedOnlyIfEmpty off, isEmpty is never cleared, so file and built-in seeding always
        // runs.
        if (isEmpty)
        {
            _logger.LogTrace("Seeder Continue Seeding {seeder} ", GetType().Name);
            itemsIdLookup = await _context.Set<TEntity>().AsNoTracking()
                                          .Select(f => f.Id)
                                          .ToListAsync(cancellationToken);
            if (updateExists)
            {
                items = GetItemsForUpdate();
                if (items != null && items.Count() > 0)
                {
                    var ids = items.Select(f => f.Id);

                    var olds = await _context.Set<TEntity>().AsNoTracking()
                                             .Where(f => ids.Contains(f.Id))
                                             .ToListAsync(cancellationToken);
                    foreach (var old in olds)
                    {
                        // First is safe here because olds was filtered to the Ids present in
                        // items.
                        var item = items.First(f => f.Id.Equals(old.Id));
                        // Creation audit fields and tenant are kept from the stored row so a
                        // refresh from files cannot overwrite them.
                        item.CreatedBy = old.CreatedBy;
                        item.CreatedAt = old.CreatedAt;
                        item.TenantId = old.TenantId;
                        // The row is attached and its values replaced by the file item; only
                        // properties that differ are marked modified.
                        _context.Update(old).CurrentValues.SetValues(item);
                    }

                    await _context.SaveChangesAsync(cancellationToken);
                }
            }

            items = GetItemsFromFileOrFromPreconfiguredItems();
            if (items != null && items.Count() > 0)
            {
                // Bulk insert is used only when no AddFunc is set and either emptiness was
                // required or the table is still empty. Otherwise items go one at a time through
                // the uniqueness check.
                if (AddFunc == null && (seedOnlyIfEmpty || _context.Set<TEntity>().Count() == 0))
                {
                    try
                    {
                        // add bulk
                        await _context.AddRangeAsync(items, default);
                        await _context.SaveChangesAsync(cancellationToken);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning(
                            "Seeding Range Data Error {seeder} {itemsCount} {msg} {stack}",
                            GetType().Name, items.Count(),
                            ex.Message,
                            ex.StackTrace);
                    }
                }
                else
                {
                    foreach (var item in items)
                    {
                        try
                        {
                            await AddItemSrv(item);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogWarning("Seeding Data Error {seeder} {item} {msg} {stack}",
                                GetType().Name,
                                JsonConvert.SerializeObject(item),
                                ex.Message,
                                ex.StackTrace);
                        }
                    }
                }
            }
        }

        if (seedFakeData)
        {
            var currentCount =
                await _context.Set<TEntity>().AsNoTracking().LongCountAsync(cancellationToken);
            if (seedFakeData_IfCountLessThan > currentCount)
            {
                var fakeItems = await GetFakeItems();

                // Null entries from the JSON file or the faker are dropped before inserting.
                fakeItems = (fakeItems ?? new List<TEntity>()).Where(f => f != null).ToList();
                Console.WriteLine(string.Format("Seeder Fake Seeding {0} {1}", GetType().Name,
                    fakeItems.Count));

                _logger.LogTrace("Seeder Fake Seeding {seeder} {fakeItems}", GetType().Name,
                    fakeItems.Count);
                foreach (var item in fakeItems)
                {
                    try
                    {
                        await AddItemSrv(item, true);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogWarning("Fake Seeding Error {seeder} {item} {msg} {stack}",
                            GetType().Name,
                            JsonConvert.SerializeObject(item),
                            ex.Message,
                            ex.StackTrace);
                    }
                }
            }
        }

        _logger.LogTrace("End Seeding {seeder}", GetType().Name);
        Console.WriteLine("End Seeding {0}", GetType().Name);
    }

    public virtual int Order => 0;

    protected abstract IEnumerable<TEntity> GetPreconfiguredItems();

    private FilterModel? GetUniqFilter(PropertyInfo prop, TEntity item)
    {
        if (prop.GetValue(item) != null)
        {
            // The value is compared as its string form, so the filter relies on ApplyFilter
            // converting it back to the property type.
            return new FilterModel(prop.Name, "==", prop.GetValue(item).ToString(),
                                   LogicExpressionType.Or);
        }

        return null;
    }
}
