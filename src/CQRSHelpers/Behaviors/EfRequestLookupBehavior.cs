/*
 * Before a request reaches its handler, this rewrites it through each registered lookup policy for
 * its type, in ascending Order, with each policy receiving the previous one's output. With no
 * policies, the request passes straight through. When the final instance differs from the one
 * received, its writable public property values are copied onto the received instance before
 * next() runs.
 */
using BuildingBlocks.Validation.Extensions;
using MediatR;
using Microsoft.Extensions.Logging;

namespace BuildingBlocks.ServiceContracts.CQRSHelpers.Behaviors;

public class EfRequestLookupBehavior<TRequest, TResponse> : IPipelineBehavior<TRequest, TResponse>
    where TRequest : class, IRequest<TResponse>
    where TResponse : class
{
    private readonly ILogger<EfRequestLookupBehavior<TRequest, TResponse>> _logger;

    private readonly IEnumerable<IEfLookupRequest<TRequest>> _lookupPolicies;

    public EfRequestLookupBehavior(ILogger<EfRequestLookupBehavior<TRequest, TResponse>> logger,
        IEnumerable<IEfLookupRequest<TRequest>> lookupPolicies)
    {
        _logger = logger.NotBeNull();
        _lookupPolicies = lookupPolicies;
    }

    public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next,
        CancellationToken cancellationToken)
    {
        var fillLookupModelRequestPolicies = _lookupPolicies.FirstOrDefault();
        if (!_lookupPolicies.Any())
        {
            return await next();
        }

        // OrderBy is stable, so policies sharing an Order value run in registration order.
        var orderedLookup = _lookupPolicies.OrderBy(e => e.Order).ToList();
        var givenRequest = request;

        foreach (var lookupRequest in orderedLookup.OrderBy(e => e.Order))
        {
            // A policy may return the same instance or a new one, and only the last result is
            // copied back.
            request = await lookupRequest.RequestHandler(request, cancellationToken);
        }

        // next() hands the handler the request this behaviour was given, so a new instance that a
        // policy returned is copied onto it.
        if (!ReferenceEquals(request, givenRequest))
            foreach (var property in typeof(TRequest).GetProperties().Where(p => p.CanWrite))
                property.SetValue(givenRequest, property.GetValue(request));

        var response = await next();
        _logger.LogDebug("Lookup response for {TRequest} with lookup done", typeof(TRequest).FullName);

        return response;
    }
}
