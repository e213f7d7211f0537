/*
 * This wraps each request in log entries: an information line on entry and on success, and debug
 * lines that carry the request and response as structured objects. On failure it logs an error
 * with the exception and the request. Every request passes through the same way, and the result is
 * returned unchanged.
 */
using BuildingBlocks.EventBus.Extensions;
using MediatR;
using Microsoft.Extensions.Logging;

namespace BuildingBlocks.ServiceContracts.CQRSHelpers.Behaviors;

public class LoggingV2Behavior<TRequest, TResponse> : IPipelineBehavior<TRequest, TResponse>
    where TRequest : IRequest<TResponse>
{
    private readonly ILogger<LoggingV2Behavior<TRequest, TResponse>> _logger;

    public LoggingV2Behavior(ILogger<LoggingV2Behavior<TRequest, TResponse>> logger)
    {
        _logger = logger;
    }

    public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next,
        CancellationToken cancellationToken)
    {
        _logger.LogInformation("----- Begin Handling Request [{TRequest}]", request!.GetGenericTypeName());
        try
        {
            _logger.LogDebug("----- Handling Request [{TRequest}] ({@Command})", request.GetGenericTypeName(), request);

            var response = await next();

            _logger.LogDebug("----- Handling Success Request [{TRequest}] handled - response: {@Response}", request!.GetGenericTypeName(), response);

            _logger.LogInformation("----- Handling Request [{TRequest}]: Success.", request!.GetGenericTypeName());

            return response;
        }
        catch (Exception e)
        {
            // The exception is rethrown unchanged, so outer behaviors and the caller still see it.
            _logger.LogError(e, "----- Error On Handling Request [{TRequest}] ({@Request})", request!.GetGenericTypeName(),
                request);
            throw;
        }
    }
}
