namespace BuildingBlocks.Exceptions;

public static class ExceptionExtensions
{
    /// <summary>
    /// The type and message of the exception and of each inner exception, outermost first, for
    /// logging.
    /// </summary>
    public static string GetExceptionDetails(this Exception exception)
    {
        var details = new List<string>();
        for (var ex = exception; ex != null; ex = ex.InnerException)
        {
            details.Add($"{ex.GetType().Name}: {ex.Message}");
        }

        return string.Join(" --> ", details);
    }
}
