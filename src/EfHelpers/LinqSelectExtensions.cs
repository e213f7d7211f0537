/*
 * Lets a projection carry on past elements whose selector throws. SelectTry pairs each source
 * element with either its result or the exception caught. OnCaughtException turns those pairs back
 * into plain results by calling a handler for the failed ones. Both are lazy, so the selector runs
 * only as the output is enumerated.
 */
namespace BuildingBlocks.ServiceContracts.EfHelpers;

public static class LinqSelectExtensions
{
    public static IEnumerable<SelectTryResult<TSource, TResult>> SelectTry<TSource, TResult>(this IEnumerable<TSource> enumerable, Func<TSource, TResult> selector)
    {
        foreach (var element in enumerable)
            yield return getSelectTryResult(element, selector);
    }

    private static SelectTryResult<TSource, TResult> getSelectTryResult<TSource, TResult>(TSource element, Func<TSource, TResult> selector)
    {
        try
        {
            return new SelectTryResult<TSource, TResult>(element, selector(element), null);
        }
        catch (Exception ex)
        {
            // On failure Result holds the default of TResult, so it must be read together with
            // CaughtException.
            return new SelectTryResult<TSource, TResult>(element, default, ex);
        }
    }

    public static IEnumerable<TResult> OnCaughtException<TSource, TResult>(this IEnumerable<LinqSelectExtensions.SelectTryResult<TSource, TResult>> enumerable, Func<Exception, TResult> exceptionHandler)
    {
        return enumerable.Select(x => x.CaughtException == null ? x.Result : exceptionHandler(x.CaughtException));
    }

    /// <summary>
    /// This overload also hands the handler the element that failed.
    /// </summary>
    public static IEnumerable<TResult> OnCaughtException<TSource, TResult>(this IEnumerable<SelectTryResult<TSource, TResult>> enumerable, Func<TSource, Exception, TResult> exceptionHandler)
    {
        return enumerable.Select(x => x.CaughtException == null ? x.Result : exceptionHandler(x.Source, x.CaughtException));
    }

    public class SelectTryResult<TSource, TResult>
    {
        internal SelectTryResult(TSource source, TResult result, Exception exception)
        {
            Source = source;
            Result = result;
            CaughtException = exception;
        }

        public TSource Source { get; private set; }

        public TResult Result { get; private set; }

        public Exception CaughtException { get; private set; }
    }
}
