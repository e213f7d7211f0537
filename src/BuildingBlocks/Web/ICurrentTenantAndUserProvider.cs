namespace BuildingBlocks.Web;

/// <summary>
/// The tenant and user of the current request or scope; the host hands in the implementation.
/// </summary>
public interface ICurrentTenantAndUserProvider
{
    string GetCurrentUserId();

    string GetCurrentUserName();

    string GetCurrentTenantIdentifier();
}
