/*
 * Reports whether a sequence repeats any element, using the element type's default equality and
 * stopping at the first repeat.
 */
namespace BuildingBlocks.ServiceContracts.DuplicatesCheck;

public static class DuplicatesCheck
{
    public static bool ContainsDuplicates<T>(this IEnumerable<T> enumerable)
    {
        var knownKeys = new HashSet<T>();
        foreach (var t in enumerable)
        {
            if (!knownKeys.Add(t))
                return true;
        }

        return false;
    }
}
