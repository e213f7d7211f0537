namespace System;

/// <summary>
/// Holds either a result or an error; both convert to it implicitly, an error also from a derived
/// type (e.g. an ArgumentNullException into an Either of Exception).
/// </summary>
public readonly struct Either<TResult, TError>
{
    private Either(TResult result, TError error, bool isError)
    {
        Result = result;
        Error = error;
        IsError = isError;
    }

    public TResult Result { get; }
    public TError Error { get; }
    public bool IsError { get; }

    public static implicit operator Either<TResult, TError>(TResult result) => new(result, default, false);
    public static implicit operator Either<TResult, TError>(TError error) => new(default, error, true);
}
