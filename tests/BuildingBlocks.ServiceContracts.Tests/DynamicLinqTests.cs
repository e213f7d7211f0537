/*
 * Defines the Sale rows shared by the dynamic LINQ and group-by tests and checks that text
 * filters, built predicates, select text and aggregate text turn into working expressions. Ids
 * runs a predicate over Sale.All and joins the matching ids in list order, so each case reads as a
 * string of expected ids.
 */
using System.Linq.Expressions;
using BuildingBlocks.Core.Linq;
using BuildingBlocks.Core.Model;

namespace BuildingBlocks.ServiceContracts.Tests;

/// <summary>
/// Four rows: Bob has two sales, Qty 3 appears twice and sale 2 has no Score, which the coalesce
/// and in cases rely on.
/// </summary>
public record Sale : Aggregate<int>
{
    public string Customer { get; set; }
    public int Qty { get; set; }
    public double Amount { get; set; }
    public int? Score { get; set; }

    public static List<Sale> All() =>
    [
        new() { Id = 1, Customer = "Ann", Qty = 1, Amount = 10, Score = 5 },
        new() { Id = 2, Customer = "Bob", Qty = 3, Amount = 20 },
        new() { Id = 3, Customer = "Bob", Qty = 5, Amount = 30, Score = 7 },
        new() { Id = 4, Customer = "Cid", Qty = 3, Amount = 40, Score = 1 }
    ];
}

public record Parcel(string Box);

public class DynamicLinqTests
{
    private static string Ids(Expression<Func<Sale, bool>> predicate) =>
        string.Join(",", Sale.All().AsQueryable().Where(predicate).Select(e => e.Id));

    /// <summary>
    /// The expected ids show that s, e and c match without regard to case, since 'b' picks both Bob
    /// rows. They also show that in "x.Score ?? 0 &gt; 4" the coalesce applies before the
    /// comparison: scores 5, null→0, 7 and 1 keep ids 1 and 3. Amount / Qty gives 10, 6.7, 6 and
    /// 13.3, so ids 1 and 4 pass. An empty filter keeps every row.
    /// </summary>
    [Theory]
    [InlineData("x.Qty > 2 and x.Customer == 'Bob'", "2,3")]
    [InlineData("x.Customer s 'b' or (x.Customer e 'n')", "1,2,3")]
    [InlineData("x.Customer c 'i' or x.Qty lt 2", "1,4")]
    [InlineData("x.Qty in [1,5]", "1,3")]
    [InlineData("x.Qty nin [1,5]", "2,4")]
    [InlineData("x.Qty eq 3 and not (x.Customer ne 'Bob')", "2")]
    [InlineData("x.Score ?? 0 > 4", "1,3")]
    [InlineData("x.Amount / x.Qty > 9", "1,4")]
    [InlineData("", "1,2,3,4")]
    public void Text_filter_becomes_a_predicate(string filter, string ids)
    {
        // Both parsers must agree on every case.
        Assert.Equal(ids, Ids(filter.ParseStringFilterV1<Sale>()));
        Assert.Equal(ids, Ids((Expression<Func<Sale, bool>>)ExpressionParserExtension.ParserFilterExpression(typeof(Sale), filter)));
    }

    /// <summary>
    /// Only the V1 parser is checked here. Qty + Qty gives 2, 6, 10, 6 and Qty + 5 gives 6, 8, 10,
    /// 8, so only sale 3 passes either sum.
    /// </summary>
    [Theory]
    [InlineData("x.Qty <= 3", "1,2,4")]
    [InlineData("x.Qty >= 3", "2,3,4")]
    [InlineData("x.Customer !c 'o'", "1,4")]
    [InlineData("x.Qty + x.Qty > 6", "3")]
    [InlineData("x.Qty + 5 > 8", "3")]
    [InlineData("x.Customer c 'OB'", "2,3")]
    [InlineData("x.Score in [5,7]", "1,3")]
    public void Text_filter_slips(string filter, string ids)
    {
        Assert.Equal(ids, Ids(filter.ParseStringFilterV1<Sale>()));
    }

    [Fact]
    public void PredicateBuilder_builds_and_joins_predicates()
    {
        var big = PredicateBuilder.Build<Sale>("Qty", ">", "2");
        var bob = PredicateBuilder.Build<Sale>("Customer", "==", "Bob");
        // MakeComparisonV2 is called directly with !s: a Customer not starting with b, in any
        // case, leaves Ann and Cid.
        var x = Expression.Parameter(typeof(Sale), "x");
        var notB = Expression.Lambda<Func<Sale, bool>>(
            PredicateBuilder.MakeComparisonV2(Expression.Property(x, "Customer"), Expression.Constant("b"), "!s"), x);

        // Qty > 2 holds for ids 2, 3, 4 and Customer == Bob for 2, 3. By the expected ids, And2
        // reads as big and not bob (4), Or2 as big or not bob (all), Xor as exactly one side (4),
        // and Xor2 as both sides equal (1, 2, 3).
        Assert.Equal("2,3,4", Ids(big));
        Assert.Equal("1,4", Ids(notB));
        Assert.Equal("2,3", Ids(big.And(bob)));
        Assert.Equal("4", Ids(big.AndAlso(bob, LogicExpressionType.And2)));
        Assert.Equal("2,3,4", Ids(big.Or(bob)));
        Assert.Equal("1,2,3,4", Ids(big.OrElse(bob, LogicExpressionType.Or2)));
        Assert.Equal("4", Ids(big.Xor(bob)));
        Assert.Equal("1,2,3", Ids(big.Xor(bob, LogicExpressionType.Xor2)));
    }

    [Fact]
    public void Select_and_aggregate_text_are_parsed()
    {
        var select = (LambdaExpression)ExpressionParserExtension.ParseSelectExpression(typeof(Sale), "x", "(x.Amount - 5) * 2");
        // The aggregate text splits into three named elements: the where and select parts keep
        // their parenthesised text, and the final call keeps its own name.
        var items = "where(x.Qty > 2) select(x.Amount) sum".GetAggregatorElementExpressionV2();

        // Sale 2 has Amount 20: (20 - 5) * 2 = 30, returned as a double.
        Assert.Equal(30.0, select.Compile().DynamicInvoke(Sale.All()[1]));
        Assert.Equal(["vWhere=(x.Qty > 2)", "vSelect=(x.Amount)", "Sum=sum"],
            items.Select(e => $"{e.Name}={e.Value}"));
    }

    [Fact]
    public void Select_text_keeps_the_coalesce_operator()
    {
        var select = (LambdaExpression)ExpressionParserExtension.ParseSelectExpression(typeof(Sale), "x", "x.Score ?? 0");
        var compiled = select.Compile();

        // Results come back as doubles: sale 3 has Score 7, while sale 2 has none and falls back
        // to 0.
        Assert.Equal(7.0, compiled.DynamicInvoke(Sale.All()[2]));
        Assert.Equal(0.0, compiled.DynamicInvoke(Sale.All()[1]));
    }

    [Fact]
    public void Text_filters_keep_inner_segments_that_end_in_x()
    {
        // Box ends in x, the variable the filter text uses, so both the core and the EF parser
        // must keep that segment whole. crate has 5 letters and passes; bag has 3 and does not.
        var parcels = new[] { new Parcel("crate"), new Parcel("bag") }.AsQueryable();
        var core = (Expression<Func<Parcel, bool>>)ExpressionParserExtension.ParserFilterExpression(typeof(Parcel), "x.Box.Length > 3");
        var ef = BuildingBlocks.EFCore.EFQuery.ExpressionParserExtension.ParserFilterExpression<Parcel>("x.Box.Length > 3");

        Assert.Equal("crate", parcels.Where(core).Single().Box);
        Assert.Equal("crate", parcels.Where(ef).Single().Box);
    }
}
