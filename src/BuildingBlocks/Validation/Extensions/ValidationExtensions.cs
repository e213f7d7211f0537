using System.Runtime.CompilerServices;

namespace BuildingBlocks.Validation.Extensions;

/// <summary>
/// Guards that hand their input back, so they can sit inside an assignment or a call chain.
/// </summary>
public static class ValidationExtensions
{
    /// <summary>
    /// Throws ArgumentNullException for null; otherwise returns the value.
    /// </summary>
    public static T NotBeNull<T>(this T argument,
        [CallerArgumentExpression(nameof(argument))] string argumentName = null)
    {
        if (argument is null)
        {
            throw new ArgumentNullException(argumentName);
        }

        return argument;
    }

    /// <summary>
    /// Throws for null, empty or white-space text; otherwise returns the text.
    /// </summary>
    public static string NotBeNullOrWhiteSpace(this string argument,
        [CallerArgumentExpression(nameof(argument))] string argumentName = null)
    {
        if (string.IsNullOrWhiteSpace(argument))
        {
            throw new ArgumentException($"{argumentName} cannot be null, empty or white space.", argumentName);
        }

        return argument;
    }

    /// <summary>
    /// Throws for a null or empty array; otherwise returns the array.
    /// </summary>
    public static T[] NotBeNullOrEmpty<T>(this T[] argument,
        [CallerArgumentExpression(nameof(argument))] string argumentName = null)
    {
        if (argument is null || argument.Length == 0)
        {
            throw new ArgumentException($"{argumentName} cannot be null or empty.", argumentName);
        }

        return argument;
    }
}
