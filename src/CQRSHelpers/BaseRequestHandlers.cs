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

public interface IEfLookupRequest<TRequest> : IBaseLookupRequest<TRequest>
{
    public new int Order => 11;
    /// <summary>
    /// EF lookups report 11 through the base interface as well, so they sort after plain lookups
    /// that keep the default.
    /// </summary>
    int IBaseLookupRequest<TRequest>.Order => Order;
}
