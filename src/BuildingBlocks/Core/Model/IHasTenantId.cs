namespace BuildingBlocks.Core.Model;

/// <summary>
/// Marks an entity that belongs to one tenant.
/// </summary>
public interface IHasTenantId
{
}
