namespace BuildingBlocks.EFCore.EFQuery;

/// <summary>
/// Marks a class generated at run time. It declares no members, since a generated class holds only
/// the properties it is built with.
/// </summary>
public interface IMyCustomRunTimeType
{
}
