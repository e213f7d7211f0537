namespace BuildingBlocks.Core.Model;

/// <summary>
/// Opts an entity out of the soft-delete filter, even when it implements IHaveSoftDelete.
/// </summary>
public interface IHaveIgnoreSoftDelete
{
}
