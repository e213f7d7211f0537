/*
 * A MediatR pipeline step that runs the handler first and then passes its response through every
 * registered lookup policy in ascending Order. Each policy receives the request and the previous
 * policy's output, and returns the response handed to the next.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using static BuildingBlocks.Validation.Extensions.ValidationExtensions;

namespace BuildingBlocks.ServiceContracts.CQRSHelpers.Behaviors;

public class ResponseLookupBehavior<TRequest, TResponse> :
    IPipelineBehavior<TRequest, TResponse>
    where TRequest : class, IRequest<TResponse>
    where TResponse : class
{
    private readonly ILogger<ResponseLookupBehavior<TRequest, TResponse>> _logger;

    private readonly IEnumerable<ILookupResponse<TRequest, TResponse>> _lookupPolicies;

    public ResponseLookupBehavior(ILogger<ResponseLookupBehavior<TRequest, TResponse>> logger,
        IEnumerable<ILookupResponse<TRequest, TResponse>> lookupPolicies)
    {
        _logger = logger.NotBeNull();
        _lookupPolicies = lookupPolicies;
    }

    public async Task<TResponse> Handle(
        TRequest request,
        RequestHandlerDelegate<TResponse> next,
        CancellationToken cancellationToken)
    {
        // With no policies, the handler's response is returned untouched and nothing is logged.
        if(!_lookupPolicies.Any())
        {
            return await next();
        }

        var response = await next();

        var lookups = _lookupPolicies.OrderBy(e => e.Order).ToList();

        foreach(var lookup in lookups.OrderBy(e => e.Order))
        {
            // A policy may return a different object, and that result replaces response, so the
            // policy with Order 1 works on what the Order 0 policy returned.
            response = await lookup.Handler(request, response, cancellationToken);
        }

        _logger.LogDebug("Lookup response for {TRequest} with lookup done", typeof(TRequest).FullName);

        return response;
    }
}
