namespace BuildingBlocks.Core.Model;

/// <summary>
/// Marks an entity that is soft deleted: the context gives it a shadow IsDeleted and hides deleted rows.
/// </summary>
public interface IHaveSoftDelete
{
}
