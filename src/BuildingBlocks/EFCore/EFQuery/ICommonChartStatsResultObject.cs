/*
 * Chart statistics row holding three untyped level values and a value array, plus an enum of
 * aggregation kinds.
 */
namespace BuildingBlocks.EFCore.EFQuery;

public enum CommonChartStatsResultAggValue { SUM, COUNT, AVRAGE };

public interface ICommonChartStatsResultObject : IMyCustomRunTimeType
{
    object Level1 { get; set; }
    object Level2 { get; set; }
    object Level3 { get; set; }

    object[] Values { get; set; }
}
