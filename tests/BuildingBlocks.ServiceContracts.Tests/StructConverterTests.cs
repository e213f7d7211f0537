/*
 * Converts dictionaries, lists, expando objects and dates to a protobuf Struct and back. It also
 * runs a group-by query, described in a Struct, against a seeded SalesContext.
 */
using System.Dynamic;
using BuildingBlocks.Core.Linq;
using Google.Protobuf.WellKnownTypes;
using Microsoft.Data.Sqlite;

namespace BuildingBlocks.ServiceContracts.Tests;

public class StructConverterTests
{
    [Fact]
    public void Objects_convert_to_protobuf_structs_and_back()
    {
        dynamic expando = new ExpandoObject();
        expando.city = "Oslo";
        var source = new Dictionary<string, object>
        {
            ["n"] = 5m, ["ok"] = true, ["at"] = new DateTime(2024, 5, 1, 8, 30, 0, DateTimeKind.Utc), ["none"] = null,
            ["list"] = new List<object> { 1, null, "x" }, ["nested"] = new Dictionary<string, object> { ["k"] = 2L }, ["place"] = expando,
            ["empty"] = new Dictionary<string, object>()
        };

        var grpc = source.DictionaryToGrpcStruct();
        var back = grpc.GrpcStructToDictionary();
        dynamic expanded = grpc.GrpcStructToExpandedObject();

        // A UTC DateTime is stored as an ISO string ending in Z, not as a timestamp.
        Assert.Equal(Value.ForString("2024-05-01T08:30:00Z"), grpc.Fields["at"]);
        Assert.Equal(Value.KindOneofCase.NullValue, grpc.Fields["none"].KindCase);
        // Numbers come back as double whether they went in as decimal, int or long.
        Assert.Equal(5d, back["n"]);
        Assert.Equal(Value.KindOneofCase.NullValue, grpc.Fields["list"].ListValue.Values[1].KindCase);
        // A null element is kept as NullValue in the Struct but dropped when read back, so the
        // list of 1, null and "x" returns as 1d and "x".
        Assert.Equal(new List<object> { 1d, "x" }, back["list"]);
        Assert.Equal(2d, ((Dictionary<string, object>)back["nested"])["k"]);
        // An empty dictionary converts to null, both nested and at the top level.
        Assert.Null(back["empty"]);
        Assert.Equal("Oslo", (string)expanded.place.city);
        Assert.True((bool)expanded.ok);
        Assert.Null(new Dictionary<string, object>().DictionaryToGrpcStruct());
        Assert.Empty((IDictionary<string, object>)new Struct().GrpcStructToExpandedObject());
    }

    [Fact]
    public void Group_by_from_a_protobuf_struct_runs_on_a_DbContext()
    {
        using var connection = new SqliteConnection("DataSource=:memory:");
        using var db = SalesContext.Seeded(connection);
        // The request names the group key, binds x to the Sale set, and defines Total as a sum
        // over x.Amount.
        var request = new Struct
        {
            Fields =
            {
                ["groupBy"] = Value.ForList(Value.ForString("x.Qty")),
                ["let"] = Value.ForStruct(new Struct { Fields = { ["x"] = Value.ForString("Sale") } }),
                ["expression"] = Value.ForStruct(new Struct { Fields = { ["Total"] = Value.ForString("sum(x.Amount)") } })
            }
        };

        var rows = ExpressionParserExtension.CreateGroupByGrpcStructExpression(db, request).ToList();

        // The key x.Qty comes back under "x_Qty"; rows are sorted only so the string compares
        // stably.
        Assert.Equal("1:10;3:60;5:30", string.Join(";", rows.Select(r => $"{r["x_Qty"]}:{r["Total"]}").Order()));
    }
}
