/*
 * These are contracts for filling a handled response: an implementation gets the request and
 * response and returns the filled response, with Order defaulting to 0. IBasicLookupResponse
 * implementers write only the response-only Handle, and the explicit two-argument Handle forwards
 * to it.
 */
using MediatR;

namespace BuildingBlocks.ServiceContracts.CQRSHelpers;

public interface ILookupResponse<in TRequest, TResponse>
    where TRequest : class
{
    Task<TResponse> Handle(TRequest request, TResponse response, CancellationToken cancellationToken = default);

    int Order => 0;

    ResponseFillLookupHandler<TRequest, TResponse> Handler => Handle;
}

public interface IBasicLookupResponse<in TRequest, TResponse> : ILookupResponse<TRequest, TResponse>
    where TRequest : class, IRequest<TResponse>
{
    Task<TResponse> Handle(TResponse response, CancellationToken cancellationToken = default);

    Task<TResponse> ILookupResponse<TRequest, TResponse>.Handle(TRequest request, TResponse response,
        CancellationToken cancellationToken) =>
        Handle(response, cancellationToken);

    ResponseFillLookupHandler<TResponse> Handler => Handle;
}
