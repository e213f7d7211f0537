/*
 * This re-exposes the core paged response type under this namespace, next to minimum, maximum and
 * default page-size constants.
 */
using BuildingBlocks.Core.DTOs;

namespace BuildingBlocks.ServiceContracts.CQRSHelpers;

public class PagedResDto<TItem> : Core.DTOs.PagedResDto<TItem>
    where TItem : class, new();

public class PagesConstants
{
    public const int MIN_PAGE_SIZE = 3;
    public const int MAX_PAGE_SIZE = 250;
    public const int DEFAULT_PAGE_SIZE = 10;

    public const int MIN_PAGE_SIZE_V2 = 1;
}
