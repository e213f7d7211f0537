/*
 * Runs the protobuf Struct form of the EF group-by. groupBy, let and expression are Struct fields
 * holding string values, and an optional filter rule set narrows the orders before grouping. Rows
 * come back as dictionaries keyed by the names given in the spec.
 */
using App.Grpc.Protobuf.Common.v1.DTO;
using Google.Protobuf.WellKnownTypes;
using ExpressionParserExtension = BuildingBlocks.EFCore.EFQuery.ExpressionParserExtension;

namespace BuildingBlocks.ServiceContracts.Tests;

// Comes into the build with src/BuildingBlocks/EFCore/EFQuery/ExpressionParserExtension.GrpcStruct.cs,
// once StructConverterExtensions compiles (see README).
public class EfGroupByTests
{
    /// <summary>
    /// Wraps string pairs as a Struct value, the shape each spec field takes.
    /// </summary>
    private static Value Fields(params (string Key, string Value)[] fields)
    {
        var s = new Struct();
        foreach (var (key, value) in fields)
            s.Fields[key] = Value.ForString(value);
        return Value.ForStruct(s);
    }

    [Fact]
    public void Struct_group_by_counts_and_sums_per_int_key_under_a_rule_set()
    {
        // Each test registers the ShopOrder assembly itself, so the let type name resolves
        // whichever test runs first.
        ExpressionParserExtension.InitExpressionParserExtension(typeof(ShopOrder).Assembly);
        using var db = ShopDb.Seeded();
        db.Orders.Add(new ShopOrder { Number = "D-1", Region = "south", Qty = 5, Amount = 5 });
        db.SaveChanges();
        var spec = new Struct
        {
            Fields =
            {
                ["groupBy"] = Fields(("Qty", "y.Qty")),
                ["let"] = Fields(("y", "ShopOrder")),
                ["expression"] = Fields(("n", "count"), ("total", "Select(y.Amount) Sum"))
            }
        };
        // With west excluded, the Qty 5 group holds the added D-1 (Amount 5) and one seeded order,
        // which gives the count of 2 and the total of 55 expected below.
        var notWest = new FilterRuleSet { Rules = { new FilterRulesValue { Rule = new FilterRule { Field = "Region", Operator = "!=", Value = "west" } } } };

        var rows = ExpressionParserExtension.CreateGroupByExpression(db, spec, notWest)!
            .Cast<Dictionary<string, object>>().ToList();

        Assert.Equal("1:1:10,3:1:30,5:2:55", string.Join(",", rows.OrderBy(r => r["Qty"]).Select(r => $"{r["Qty"]}:{r["n"]}:{r["total"]}")));
    }

    [Fact]
    public void Struct_group_by_keeps_inner_path_segments_that_end_in_the_let_name()
    {
        ExpressionParserExtension.InitExpressionParserExtension(typeof(ShopOrder).Assembly);
        using var db = ShopDb.Seeded();
        // Number ends in r, the let name. Every order number has three characters, so one group of
        // Size 3 is expected, with a 12-character sum and three rows passing Qty > 2.
        var spec = new Struct
        {
            Fields =
            {
                ["groupBy"] = Fields(("Size", "r.Number.Length")),
                ["let"] = Fields(("r", "ShopOrder")),
                ["expression"] = Fields(("n", "where(r.Number.Length > 2 and r.Qty > 2) count"), ("chars", "Select(r.Number.Length) Sum"))
            }
        };

        var row = Assert.Single(ExpressionParserExtension.CreateGroupByExpression(db, spec)!.Cast<Dictionary<string, object>>().ToList());

        Assert.Equal("3:3:12", $"{row["Size"]}:{row["n"]}:{row["chars"]}");
    }
}
