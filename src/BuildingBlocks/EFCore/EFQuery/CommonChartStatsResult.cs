/*
 * Holds one chart statistics row: up to three grouping keys and its values; the non-generic form
 * keys by object.
 */
namespace BuildingBlocks.EFCore.EFQuery;

public class CommonChartStatsResult : CommonChartStatsResult<object, object, object>
{
}

public class CommonChartStatsResult<TLevel1, TLevel2, TLevel3>
{
    public TLevel1? Level1 { get; set; }

    public TLevel2? Level2 { get; set; }

    public TLevel3? Level3 { get; set; }

    /// <summary>
    /// Starts null despite its non-nullable type until a caller assigns it.
    /// </summary>
    public double[] Values { get; set; } = default!;
}
