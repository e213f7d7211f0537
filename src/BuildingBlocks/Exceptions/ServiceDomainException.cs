namespace BuildingBlocks.Exceptions;

/// <summary>
/// A fault inside a service's own logic, carrying the exception that caused it.
/// </summary>
public class ServiceDomainException(string message, Exception innerException) : Exception(message, innerException);
