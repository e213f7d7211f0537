/*
 * Data seeder that also exposes the entity list it stored as added.
 */
using BuildingBlocks.EFCore;

namespace BuildingBlocks.ServiceContracts.EfHelpers;

public interface IDataSeederExtended<TEntity> : IDataSeeder
{
    List<TEntity> StoredAddedItems { get; }
}
