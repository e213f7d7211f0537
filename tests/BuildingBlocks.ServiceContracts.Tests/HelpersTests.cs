/*
 * Covers small helpers from the ServiceContracts library: the compare-validation attribute's
 * predicates, string helpers, Unix-time and generic-invoke extensions, the send-mail domain event,
 * the nullable-properties interface, and collection extensions. Each assertion pins a concrete
 * input to its output.
 */
using BuildingBlocks.Core.Model;
using BuildingBlocks.ServiceContracts.AttrsHelpers;
using BuildingBlocks.ServiceContracts.ExtensionsHelpers;
using BuildingBlocks.ServiceContracts.ExtensionsHelpers.ConvertDateTime;
using BuildingBlocks.ServiceContracts.IntegrationEvents.MailService.SendMail;

namespace BuildingBlocks.ServiceContracts.Tests;

public class HelpersTests
{
    public record Customer(int Id);
    public record Order(Customer Customer);
    public record OrderRequest(int CustomerId);

    [Fact]
    public void Compare_validation_reads_the_filter_property_on_the_request()
    {
        // The attribute compares the request's CustomerId with the value reached by walking
        // Customer and then Id on the model. GetPredicate takes both objects, while GetPredicate2
        // binds the request first and returns a predicate on the model alone.
        var attr = new CompareValidationFuncAttribute<Order, OrderRequest>(nameof(OrderRequest.CustomerId), "Customer", "Id");
        var order = new Order(new Customer(7));

        Assert.True(attr.GetPredicate()(order, new OrderRequest(7)));
        Assert.False(attr.GetPredicate()(order, new OrderRequest(8)));
        Assert.True(new CompareValidationFuncAttribute<Order, OrderRequest>("CustomerId", "Customer", "Id")
            .GetPredicate2(new OrderRequest(7))(order));
    }

    [Fact]
    public void String_helpers_cut_fill_and_compare_by_slug()
    {
        // Substring2 takes a start and an end index, so 2 to 4 on "abcdef" gives "cd" rather than
        // four characters.
        Assert.Equal("cd", "abcdef".Substring2(2, 4));
        // Each # is replaced with a digit from the faker and other characters stay, hence "a0"
        // followed by two digits.
        Assert.Matches("^a0[0-9]{2}$", "a0##".ReplaceStringTemplate(new Bogus.Faker()));
        Assert.Equal(5, """{"Data":5}""".DeserializeDataInContext<int>());
        // The slug comparer treats these two strings as equal despite the case, the space against
        // the hyphen, and the trailing "!".
        Assert.Equal(0, StringSlaggyComparer.Slaggy.Compare("Hello World!", "hello-world"));
        // The empty string sorts first and "a c" comes before "B", so letters are ordered without
        // regard to case.
        Assert.Equal(["", "a c", "B"], new[] { "B", "", "a c" }.Order(StringSlaggyComparer.Slaggy));
    }

    private record Mailable : Aggregate;

    private class Bag : IHaveNullableProperties<Bag>
    {
        public Dictionary<string, object> Values { get; } = new();
        /// <summary>
        /// Returning this lets calls chain, and a null value is still stored under its key.
        /// </summary>
        public Bag WithProperty(string key, object val) { Values[key] = val; return this; }
    }

    public static T Echo<T>(T value) => value;

    [Fact]
    public void Unix_time_generic_invoke_mail_event_and_nullable_properties()
    {
        var at = new DateTime(2024, 3, 5, 8, 30, 0, DateTimeKind.Utc);
        // A UTC time with whole seconds survives the round trip through Unix seconds, and a null
        // DateTime? gives null.
        Assert.Equal(at, at.ToUnixTimeSeconds().FromUnixTimeSeconds());
        Assert.Null(((DateTime?)null).ToUnixTimeSeconds());
        // Echo is closed over int and called with a null target because it is static; the call
        // returns 4.
        Assert.Equal(4, typeof(HelpersTests).InvokeGenericFunction<int>(null, nameof(Echo), [4], typeof(int)));

        var entry = new Mailable();
        // The helper adds exactly one domain event to the aggregate, and its ToAddress is the
        // address passed in.
        GenericFunctionsExtension.AddSendEmailDomainEvent<Mailable, Guid>(entry, null, "Ann", "ann@x.test", null, null, null, "Hi", "Body", null, null);
        Assert.Equal("ann@x.test", Assert.IsType<RequestForSendMailCreatedDomainEvent>(Assert.Single(entry.DomainEvents)).ToAddress);

        var bag = new Bag();
        // Calling through the non-generic interface still returns the same bag. The null value is
        // kept as its own key, which gives a count of two.
        Assert.Same(bag, ((IHaveNullableProperties)bag).WithProperty("a", 1).WithProperty("b", null));
        Assert.Equal(2, bag.Values.Count);
    }

    [Fact]
    public void Collection_extensions_filter_join_and_catch_per_item()
    {
        var items = new[] { (Id: 1, Name: "a"), (Id: 2, Name: "b"), (Id: 3, Name: "c") };
        // Except matches by the key selector, so the item with Id 2 is removed even though its
        // Name differs.
        Assert.Equal([1, 3], items.Except([items[1] with { Name = "x" }], f => f.Id).Select(f => f.Id));
        Assert.True(2.In(1, 2));
        // Each token is wrapped in braces and capitalised, including the names inside the
        // parentheses; arguments made only of whitespace collapse to empty parentheses.
        Assert.Equal("{Where(Name)} {Sum(Amount)} {Count}", "where(name) sum(amount) count".NormalizeQuery());
        Assert.Equal("{Where()}", "where( )".NormalizeQuery());
        Assert.Equal("a|b|c", items.Stringify(f => f.Name, "|"));

        // TrySelect records each item's result or exception instead of stopping at the first
        // failure. A null source gives a single entry holding ArgumentNullException.
        var parsed = new[] { "1", "x" }.TrySelect(int.Parse).ToList();
        Assert.Equal((false, 1), (parsed[0].IsError, parsed[0].Result));
        Assert.IsType<FormatException>(parsed[1].Error);
        Assert.IsType<ArgumentNullException>(Assert.Single(((string[])null).TrySelect(int.Parse)).Error);

        // The queryable overload puts the handler's value in place of a failing item and reports
        // the exception through the out parameter.
        Assert.Equal([1, -1], new[] { "1", "x" }.AsQueryable().TrySelect(out var error, int.Parse, (_, _) => -1));
        Assert.IsType<FormatException>(error);
    }
}
