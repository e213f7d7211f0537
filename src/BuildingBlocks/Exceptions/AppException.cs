using System.Net;

namespace BuildingBlocks.Exceptions;

/// <summary>
/// An application error that carries the HTTP status code it should be answered with.
/// </summary>
public class AppException(string message, HttpStatusCode statusCode) : Exception(message)
{
    public HttpStatusCode StatusCode { get; } = statusCode;
}
