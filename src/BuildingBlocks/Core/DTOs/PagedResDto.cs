namespace BuildingBlocks.Core.DTOs;

/// <summary>
/// Base of the paged results of queries.
/// </summary>
public class PagedResDto<TItem>
{
}
