/*
 * Holds nullable seeding settings at a global level plus optional overrides keyed by entity type
 * name, and resolves the effective settings for one entity by letting each override fall back to
 * the global value.
 */
using System.Collections.Generic;

namespace BuildingBlocks.ServiceContracts.EfHelpers;

public record DataSeederOptions
{
    public bool? SeedOnlyIfEmpty { get; set; }

    public bool? UpdateExists { get; set; }

    public bool? EnableFakeData { get; set; }

    public bool? StoreAddedItems { get; set; }

    public int? FakeDataCount { get; set; }

    public int? FakeDataWhenCountLessThan { get; set; }
    public string? FileName { get; set; }
    public Dictionary<string, DataSeederOptions>? PerEntityOptions { get; set; }

    public DataSeederOptions GetForEntity<TEntity>()
    {
        DataSeederOptions? seederOptions = new();
        // The key is the type's short name, without its namespace; a failed lookup sets
        // seederOptions to null.
        PerEntityOptions?.TryGetValue(typeof(TEntity).Name, out seederOptions);
        seederOptions = seederOptions ?? new DataSeederOptions();

        // Changing a copy leaves the stored per-entity entry untouched.
        var options = seederOptions with { };
        // Example: global true, entity null gives true; an entity FakeDataCount of 5 beats a
        // global 10.
        options.SeedOnlyIfEmpty = seederOptions.SeedOnlyIfEmpty ?? this.SeedOnlyIfEmpty;
        options.UpdateExists = seederOptions.UpdateExists ?? this.UpdateExists;
        options.EnableFakeData = seederOptions.EnableFakeData ?? this.EnableFakeData;
        options.StoreAddedItems = seederOptions.StoreAddedItems ?? this.StoreAddedItems;
        options.FakeDataCount = seederOptions.FakeDataCount ?? this.FakeDataCount;
        options.FakeDataWhenCountLessThan = seederOptions.FakeDataWhenCountLessThan ?? this.FakeDataWhenCountLessThan;
        options.FileName = seederOptions.FileName ?? this.FileName;

        return options;
    }
}
