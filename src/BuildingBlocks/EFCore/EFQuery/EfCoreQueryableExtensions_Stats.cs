/*
 * Both methods turn a query into grouped row counts for charts. The first one or three field names
 * passed in are mapped to the aliases Level1, Level2 and Level3. The query is then projected
 * through an alias-based field selection helper. The projected rows are grouped on those levels,
 * and each group becomes one result whose Values array holds a single element: the group's row
 * count. The two overloads differ in how they project. One uses a runtime dynamic target and
 * always groups on three levels. The other uses a typed target and chooses how many levels to
 * group on from how many field names it is given.
 */
using System.Linq.Expressions;

namespace BuildingBlocks.EFCore.EFQuery;

public static class EfCoreQueryableExtensions_Stats
{
    /// <summary>
    /// Names past the third in groupBy are ignored. A null aggValues fails at the Count check.
    /// </summary>
    public static IQueryable<CommonChartStatsResult> ApplyFieldSelectionStats<T>(
        this IQueryable<T> query, List<KeyValuePair<string, CommonChartStatsResultAggValue>> aggValues,
        params string[] groupBy)
    {
        var groupingFields = new Dictionary<string, string>();
        // Dictionary.Add throws ArgumentException if the same field name is given twice among the
        // first three.
        for (var i = 0; i < groupBy.Length && i < 3; i++)
        {
            groupingFields.Add(groupBy[i], $"Level{i + 1}");
        }

        var valuesFields = new Dictionary<string, CommonChartStatsResultAggValue>();
        // The lambda is invoked at once. It yields null when aggValues is empty; otherwise it
        // yields a single "Values" entry listing the distinct keys. For duplicate keys, TryAdd
        // keeps the first value.
        Dictionary<string, string[]> priorityFields = new Func<Dictionary<string, string[]>>(() =>
        {
            if (aggValues.Count > 0)
            {
                foreach (var aggValue in aggValues)
                {
                    valuesFields.TryAdd(aggValue.Key, aggValue.Value);
                }

                if (valuesFields.Count > 0)
                {
                    return new() {{"Values", valuesFields.Keys.ToArray()}};
                }
            }

            return null;
        }).Invoke();

        var query1 = query.ApplyFieldSelectionWithAliasRuntimeDynamicTarget<T, ICommonChartStatsResultObject>(
            groupingFields, priorityFields, true);

        // The grouping always uses all three levels. For example, rows whose Level1 is A, A, B
        // (other levels equal) give two results, with Values [2] and [1]. Empty input gives no
        // rows.
        var groupList = query1.GroupBy(f => new
                    {Level1 = f.Level1, Level2 = f.Level2, Level3 = f.Level3})
                .Select(f => new CommonChartStatsResult
                {
                    Level1 = f.Key.Level1,
                    Level2 = f.Key.Level2,
                    Level3 = f.Key.Level3,
                    Values = new[]{ (double) f.LongCount()}
                })
            ;


        return groupList;
    }

    public static IQueryable<CommonChartStatsResult<TLevel1, TLevel2, TLevel3>>
        ApplyFieldSelectionStats<T, TLevel1, TLevel2, TLevel3>(this IQueryable<T> query,
            List<KeyValuePair<string, CommonChartStatsResultAggValue>> aggValues, params string[] fields)
    {
        var dic = new Dictionary<string, string>();
        // Only the first three names get aliases. TryAdd skips a repeated name, so that name's
        // later position gets no alias.
        for (var i = 0; i < fields.Length; i++)
        {
            if (i == 3)
            {
                break;
            }

            dic.TryAdd(fields[i], $"Level{i + 1}");
        }

        // The case is picked from fields.Length, not from dic.Count. Levels beyond the chosen case
        // keep their default values.
        switch (fields.Length)
        {
            case 3:
                var query1 =
                    query.ApplyFieldSelectionWithAlias<T, CommonChartStatsResult<TLevel1, TLevel2, TLevel3>>(dic, null, false);

                var groupList = query1.GroupBy(x => new {x.Level1, x.Level2, x.Level3})
                    .Select(g => new CommonChartStatsResult<TLevel1, TLevel2, TLevel3>
                    {
                        Level1 = g.Key.Level1,
                        Level2 = g.Key.Level2,
                        Level3 = g.Key.Level3,
                        Values = new[] {(double) g.LongCount()},
                    });

                return groupList;
            case 2:
                var query2 =
                    query.ApplyFieldSelectionWithAlias<T, CommonChartStatsResult<TLevel1, TLevel2, TLevel3>>(dic, null, false);
                var groupList2 = query2.GroupBy(x => new {x.Level1, x.Level2})
                    .Select(g => new CommonChartStatsResult<TLevel1, TLevel2, TLevel3>
                    {
                        Level1 = g.Key.Level1,
                        Level2 = g.Key.Level2,
                        Values = new[] {(double) g.LongCount()},
                    });

                return groupList2;
            case 1:
                var query3 =
                    query.ApplyFieldSelectionWithAlias<T, CommonChartStatsResult<TLevel1, TLevel2, TLevel3>>(dic, null, false);
                var groupList3 = query3.GroupBy(x => new {x.Level1})
                    .Select(g => new CommonChartStatsResult<TLevel1, TLevel2, TLevel3>
                    {
                        Level1 = g.Key.Level1,
                        Values = new[] {(double) g.LongCount()},
                    });

                return groupList3;
            case 0:
                var query4 = query.ApplyFieldSelectionWithAlias<T, CommonChartStatsResult<TLevel1, TLevel2, TLevel3>>(dic, null, false);

                // The empty key puts every row in one group, so a non-empty query yields one row
                // holding the total count.
                var groupList4 = query4.GroupBy(x => new {})
                    .Select(g => new CommonChartStatsResult<TLevel1, TLevel2, TLevel3>
                    {
                        Values = new[] {(double) g.LongCount()},
                    });

                return groupList4;
            // More than three field names always throw, even though dic was already capped at
            // three.
            default:
                throw new NotSupportedException();
        }
    }
}
