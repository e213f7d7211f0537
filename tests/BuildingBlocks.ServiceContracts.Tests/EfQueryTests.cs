/*
 * Exercises the EF query helpers against ShopDb: filter models and rule sets, field selection and
 * aliasing into typed, nested and runtime-built types, chart statistics, text filters, list
 * filters with order-key mapping, and the condition on an ignore-audit attribute. Numbers turns
 * any order query into its sorted order numbers, so results compare as one string. Most tests run
 * the helpers on the EF query itself; a few run them on loaded rows.
 */
using System.Linq.Expressions;
using App.Grpc.Protobuf.Common.v1.DTO;
using BuildingBlocks.EFCore.EFQuery;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using BuildingBlocks.ServiceContracts.EfHelpers;
using Microsoft.EntityFrameworkCore;
using ExpressionParserExtension = BuildingBlocks.EFCore.EFQuery.ExpressionParserExtension;

namespace BuildingBlocks.ServiceContracts.Tests;

/// <summary>
/// Target of the aliased selection: Number maps to Code and Qty to Count.
/// </summary>
public class OrderView
{
    public string Code { get; set; }
    public int Count { get; set; }
}

/// <summary>
/// In-memory type with an array member, for nested selection outside EF.
/// </summary>
public class Basket
{
    public string Owner { get; set; }
    public ShopOrderLine[] Items { get; set; }
}

public class EfQueryTests
{
    /// <summary>
    /// Order runs after AsEnumerable, so sorting happens in memory.
    /// </summary>
    private static string Numbers(IQueryable<ShopOrder> query) =>
        string.Join(",", query.Select(o => o.Number).AsEnumerable().Order());

    private static FilterRulesValue Rule(string field, string op, string value) =>
        new() { Rule = new FilterRule { Field = field, Operator = op, Value = value } };

    [Fact]
    public void Filter_models_join_in_order_and_groups_bind_first()
    {
        using var db = ShopDb.Seeded();
        var flat = new[]
        {
            new FilterModel("Region", "==", "north", LogicExpressionType.Or),
            new FilterModel("Qty", ">", "4", LogicExpressionType.And),
            new FilterModel("Amount", "<", "60", LogicExpressionType.And)
        };
        // Models sharing a Group are combined first, so this reads as (west or south) and (Qty at
        // least 5), which leaves only C-1.
        var grouped = new[]
        {
            new FilterModel("Region", "==", "west", LogicExpressionType.Or) { Group = "a" },
            new FilterModel("Region", "==", "south", LogicExpressionType.And) { Group = "a" },
            new FilterModel("Qty", ">=", "5", LogicExpressionType.And) { Group = "b" }
        };

        Assert.Equal("A-1,A-2", Numbers(db.Orders.ApplyFilter(flat)));
        Assert.Equal("C-1", Numbers(db.Orders.ApplyFilter(grouped)));
    }

    [Fact]
    public void Filter_rule_set_applies_nested_sets_under_their_condition()
    {
        using var db = ShopDb.Seeded();
        // The outer set reads south or (north and Qty at least 5), which yields B-1 and A-2.
        var inner = new FilterRuleSet { Condition = "and", Rules = { Rule("Region", "==", "north"), Rule("Qty", ">=", "5") } };
        var set = new FilterRuleSet
        {
            Condition = "or", Rules = { Rule("Region", "==", "south"), new FilterRulesValue { RuleSet = inner } }
        };

        Assert.Equal("A-2,B-1", Numbers(db.Orders.ApplyFiltersByFilterRuleSet(set)));
        // A null rule set leaves the query unfiltered: all four orders.
        Assert.Equal(4, db.Orders.ApplyFiltersByFilterRuleSet(null).Count());
    }

    [Fact]
    public void Field_selections_project_only_the_listed_members()
    {
        using var db = ShopDb.Seeded();
        // V1 builds ShopOrder objects with only Number and Qty filled, so Region stays null.
        var plain = db.Orders.OrderBy(o => o.Number).ApplyFieldSelectionV1("Number", "Qty").Cast<ShopOrder>().First();
        // Lines keep only Product, so each line's Qty is left at its default of 0.
        var nested = db.Orders.Where(o => o.Number == "A-1")
            .ApplyFieldSelectionV2(["Number", "Lines"], new Dictionary<string, IEnumerable<string>> { ["Lines"] = ["Product"] })
            .Cast<ShopOrder>().Single();
        var aliased = db.Orders.OrderBy(o => o.Number)
            .ApplyFieldSelectionWithAlias<ShopOrder, OrderView>(new Dictionary<string, string> { ["Number"] = "Code", ["Qty"] = "Count" })
            .First();
        // The runtime form builds a new type: Region is renamed Area, and Pair becomes an object
        // array holding Number and Qty. The type lives in a collectible assembly, as the last
        // assertion checks.
        var runtime = db.Orders.OrderBy(o => o.Number)
            .ApplyFieldSelectionWithAliasRuntimeDynamicTarget(new Dictionary<string, string> { ["Region"] = "Area" },
                new Dictionary<string, string[]> { ["Pair"] = ["Number", "Qty"] })
            .ToList();

        Assert.Equal(("A-1", 1, null), (plain.Number, plain.Qty, plain.Region));
        Assert.Equal(["ink", "pen"], nested.Lines.Select(l => l.Product).Order());
        Assert.All(nested.Lines, l => Assert.Equal(0, l.Qty));
        Assert.Equal(("A-1", 1), (aliased.Code, aliased.Count));
        Assert.Equal("north", runtime[0].GetType().GetProperty("Area")!.GetValue(runtime[0]));
        // runtime[3] is the fourth order by number, C-1.
        Assert.Equal(new object[] { "C-1", 7 }, (object[])runtime[3].GetType().GetProperty("Pair")!.GetValue(runtime[3]));
        Assert.True(runtime[0].GetType().Assembly.IsCollectible);
    }

    [Fact]
    public void Nested_selection_keeps_the_listed_fields_of_array_members()
    {
        var baskets = new[] { new Basket { Owner = "ann", Items = [new ShopOrderLine { Product = "pen", Qty = 2 }] } };

        // This runs on LINQ to Objects, so the nested selection must handle an array member as
        // well as an EF collection.
        var basket = (Basket)baskets.AsQueryable()
            .ApplyFieldSelectionV2(["Owner", "Items"], new Dictionary<string, IEnumerable<string>> { ["Items"] = ["Product"] })
            .Single();

        Assert.Equal(("pen", 0), (Assert.Single(basket.Items).Product, basket.Items[0].Qty));
    }

    [Fact]
    public void Chart_stats_count_rows_per_level()
    {
        using var db = ShopDb.Seeded();
        // Values[0] holds the row count for each Level1 value: two north orders and one each for
        // south and west.
        var typed = db.Orders.ApplyFieldSelectionStats<ShopOrder, string, object, object>([], "Region").ToList();
        // the untyped form groups on all three levels, which EF cannot translate: it runs on loaded rows
        var untyped = db.Orders.ToList().AsQueryable().ApplyFieldSelectionStats([], "Region").ToList();

        Assert.Equal("north:2,south:1,west:1", string.Join(",", typed.OrderBy(r => r.Level1).Select(r => $"{r.Level1}:{r.Values[0]}")));
        Assert.Equal("north:2,south:1,west:1", string.Join(",", untyped.OrderBy(r => r.Level1).Select(r => $"{r.Level1}:{r.Values[0]}")));
    }

    [Fact]
    public void Text_filter_parses_on_both_overloads()
    {
        using var db = ShopDb.Seeded();
        // These filters omit the x. prefix; both overloads accept bare member names.
        var typed = ExpressionParserExtension.ParserFilterExpression<ShopOrder>("Region == 'north' and Number == 'A-2'");
        var untyped = (Expression<Func<ShopOrder, bool>>)ExpressionParserExtension.ParserFilterExpression(typeof(ShopOrder), "Qty >= 5 or Region == 'south'");
        // Only the west order's region has no o.
        var notContains = ExpressionParserExtension.ParserFilterExpression<ShopOrder>("x.Region !c 'o'");

        Assert.Equal("A-2", Numbers(db.Orders.Where(typed)));
        Assert.Equal("A-2,B-1,C-1", Numbers(db.Orders.Where(untyped)));
        Assert.Equal("C-1", Numbers(db.Orders.Where(notContains)));
    }

    [Fact]
    public void Text_filter_takes_arithmetic_on_int_members()
    {
        using var db = ShopDb.Seeded();

        // Qty * 2 > 6 keeps the orders with Qty above 3.
        Assert.Equal("A-2,C-1", Numbers(db.Orders.Where(ExpressionParserExtension.ParserFilterExpression<ShopOrder>("x.Qty * 2 > 6"))));
    }

    [Fact]
    public void Let_variable_arithmetic_builds_a_row_dictionary()
    {
        ExpressionParserExtension.InitExpressionParserExtension(typeof(ShopOrder).Assembly);
        // y is bound to ShopOrder; each entry becomes a key of the dictionary that the compiled
        // lambda returns.
        var lambda = (LambdaExpression)new Dictionary<string, string> { ["y"] = "ShopOrder" }
            .GetDictionaryDynamicExpression(new Dictionary<string, string> { ["each"] = "y.Amount / y.Qty", ["twice"] = "y.Qty * 2" });

        var row = (Dictionary<string, object>)lambda.Compile().DynamicInvoke(new ShopOrder { Qty = 4, Amount = 10 })!;

        // 10 / 4 gives 2.5 and 4 * 2 gives 8, both as doubles even though Qty is an int.
        Assert.Equal(2.5, row["each"]);
        Assert.Equal(8d, row["twice"]);
    }

    [Fact]
    public void List_filters_set_lookup_and_order_key_mapping()
    {
        using var db = ShopDb.Seeded();
        var orders = db.Orders.AsNoTracking().ToList().AsQueryable();
        // The lower-case number key still reaches Number. The in and ne filters leave B-1 and C-1,
        // and the expected result shows the Or on Qty == 3 adding no other row, both on loaded
        // rows and on the EF query.
        var filters = new Dictionary<string, CommonPropFilterItemDto>
        {
            ["number"] = new() { Value = "A-1,B-1,C-1", ConOp = CommonCondOpValue.OpIn },
            ["Region"] = new() { Value = "north", ConOp = CommonCondOpValue.OpNe },
            ["Qty"] = new() { Value = "3", ConOp = CommonCondOpValue.OpEq, LogOp = CommonLogicOpValue.Or }
        };
        var orderKeys = new Dictionary<string, CommonPropOrderValue> { ["Name"] = CommonPropOrderValue.Desc, ["Qty"] = CommonPropOrderValue.Asc };
        var mapping = new Dictionary<string, string> { ["name"] = "Number" };

        Assert.Equal("B-1,C-1", Numbers(orders.ApplyListFilters<ShopOrder, Guid>(filters)));
        Assert.Equal("B-1,C-1", Numbers(db.Orders.ApplyListFilters<ShopOrder, Guid>(filters)));
        // The non-generic Set taking a Type returns the same four orders.
        Assert.Equal(4, ((IQueryable<ShopOrder>)db.Set(typeof(ShopOrder))).Count());
        // Mapping matches "Name" to the "name" key without regard to case and keeps the key order;
        // "NAME" maps the same way in the V3 list form.
        Assert.Equal(["Number", "Qty"], orderKeys.ApplyDynamicFieldMapping(mapping).Keys);
        Assert.Equal("Number", new List<CommonPropOrderV3Dto> { new() { Field = "NAME" } }.ApplyDynamicFieldMappingV3(mapping)[0].Field);
    }

    [Fact]
    public void List_filter_greater_than_keeps_larger_values()
    {
        var orders = new[] { new ShopOrder { Number = "a" }, new ShopOrder { Number = "m" }, new ShopOrder { Number = "z" } }.AsQueryable();
        // OpGt is strict: m itself is dropped and only z, which sorts after m, is kept.
        var filters = new Dictionary<string, CommonPropFilterItemDto> { ["Number"] = new() { Value = "m", ConOp = CommonCondOpValue.OpGt } };

        Assert.Equal("z", Numbers(orders.ApplyListFilters<ShopOrder, Guid>(filters)));
    }

    [Fact]
    public void Ignore_conditions_attribute_evaluates_its_condition_on_an_entity()
    {
        // ParsedConditions is non-public, so it is read by reflection and compiled to test the
        // condition on plain entities: Region "test" matches and "north" does not.
        var attribute = typeof(ShopOrder).GetCustomAttributes(typeof(IgnoreConditionsAuditCreationAttribute), false)
            .Cast<IgnoreConditionsAuditCreationAttribute>().Single();
        var parsed = (LambdaExpression)typeof(IgnoreConditionsAuditCreationAttribute)
            .GetProperty("ParsedConditions", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!
            .GetValue(attribute)!;
        var condition = parsed.Compile();

        Assert.True(attribute.IsIgnore);
        Assert.True((bool)condition.DynamicInvoke(new ShopOrder { Region = "test" })!);
        Assert.False((bool)condition.DynamicInvoke(new ShopOrder { Region = "north" })!);
    }
}
