namespace BuildingBlocks.ServiceContracts.CQRSHelpers;

public interface IBaseLookupRequest<TRequest>
{
    Task<TRequest> RequestHandle(TRequest request, CancellationToken cancellationToken = default);
    /// <summary>
    /// A plain lookup reports order 10 unless it overrides it.
    /// </summary>
    public int Order => 10;
    public RequestFillLookupHandler<TRequest>? RequestHandler => new(RequestHandle);
}

/// <summary>
/// A plain lookup, registered apart from the EF lookups (it does not extend IEfLookupRequest, so
/// the scan for these does not register an EF lookup a second time).
/// </summary>
public interface ILookupRequest<TRequest> : IBaseLookupRequest<TRequest>
{
}

public interface IEfLookupRequest<TRequest> : IBaseLookupRequest<TRequest>
{
    public new int Order => 11;
    /// <summary>
    /// EF lookups report 11 through the base interface as well, so they sort after plain lookups
    /// that keep the default.
    /// </summary>
    int IBaseLookupRequest<TRequest>.Order => Order;
}
