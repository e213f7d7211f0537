namespace BuildingBlocks.EFCore;

/// <summary>
/// Seeds a service's database; seeders run in Order.
/// </summary>
public interface IDataSeeder
{
    Task SeedAllAsync(CancellationToken cancellationToken = default);

    int Order { get; }
}
