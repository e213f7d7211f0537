/*
 * Three async delegate shapes take a request, a response, or both, and return a Task of that type.
 * The two-argument form requires a class request and accepts it contravariantly.
 */
namespace BuildingBlocks.ServiceContracts.CQRSHelpers;

public delegate Task<TRequest> RequestFillLookupHandler<TRequest>(
    TRequest request,
    CancellationToken cancellationToken = default);

public delegate Task<TResponse> ResponseFillLookupHandler<TResponse>(
    TResponse request,
    CancellationToken cancellationToken = default);

public delegate Task<TResponse> ResponseFillLookupHandler<in TRequest, TResponse>(
   TRequest request,
   TResponse response,
   CancellationToken cancellationToken = default) where TRequest : class;
