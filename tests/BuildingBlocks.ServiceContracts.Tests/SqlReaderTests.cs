/*
 * Reads rows from a SQLite command through three reader helpers, splits dotted keys into
 * per-prefix objects, and checks SelectTry and ContainsDuplicates. Each helper gets its own
 * ExecuteReader call, because a data reader can be read only once, forward only.
 */
using BuildingBlocks.ServiceContracts.DuplicatesCheck;
using BuildingBlocks.ServiceContracts.EfHelpers;
using Microsoft.EntityFrameworkCore;

namespace BuildingBlocks.ServiceContracts.Tests;

public class SqlReaderTests
{
    [Fact]
    public void Data_reader_rows_become_dictionaries_and_expanded_objects()
    {
        using var db = ShopDb.Seeded();
        var connection = db.Database.GetDbConnection();
        using var command = connection.CreateCommand();
        // The NULL column checks that database nulls come out as null values.
        command.CommandText = "SELECT Number, Qty, NULL AS Note FROM Orders ORDER BY Number";

        List<Dictionary<string, object>> rows;
        using (var reader = command.ExecuteReader())
            rows = reader.ReadDbDataReaderResults();
        List<Dictionary<string, object>> mapped;
        using (var reader = command.ExecuteReader())
            mapped = SqlReaderExtension.GetDbDataReaderMappingFunc(reader);
        List<SettingLoader.BBCommonExpandedObject> expanded;
        using (var reader = command.ExecuteReader())
            expanded = SqlReaderExtension.GetDbDataReaderReadToBBCommonExpandedObjectExpression().Compile()(reader);

        Assert.Equal(["A-1", "A-2", "B-1", "C-1"], rows.Select(r => r["Number"]));
        // SQLite returns integers as Int64, so C-1's Qty reads as 7L.
        Assert.Equal(7L, mapped[3]["Qty"]);
        Assert.Null(expanded[0]["Note"]);
        Assert.Equal("B-1", expanded[2]["Number"]);
    }

    [Fact]
    public void Dotted_keys_split_into_one_object_per_prefix()
    {
        var row = new Dictionary<string, object> { ["id"] = 1, ["principal.uuid"] = "u-1", ["principal.Name"] = "Ann" };

        // Keys without a dot go under "Unknown"; the lookups below show both the prefix and the
        // inner keys are matched regardless of case.
        var objects = row.ConvertToMultiObjectInSingleRowSplitByDot();

        Assert.Equal(1, objects["Unknown"]["id"]);
        Assert.Equal(("u-1", "Ann"), (objects["PRINCIPAL"]["uuid"], objects["principal"]["name"]));
    }

    [Fact]
    public void Select_try_keeps_going_past_failures_and_duplicates_are_found()
    {
        // A failing item gets the handler's value, and the items after it are still processed.
        Assert.Equal([1, -1, 3], new[] { "1", "x", "3" }.SelectTry(int.Parse).OnCaughtException(_ => -1));
        Assert.True(new[] { 1, 2, 1 }.ContainsDuplicates());
        Assert.False(new[] { 1, 2 }.ContainsDuplicates());
    }
}
