/*
 * Marker for a class, struct, property or field that carries a target type and a condition string.
 * The string is parsed against that type in the constructor, which runs when the attribute is read
 * through reflection. The parsed result is kept as a lambda expression.
 */
using System.Linq.Expressions;
using BuildingBlocks.EFCore.EFQuery;

namespace BuildingBlocks.ServiceContracts.AttrsHelpers;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
public class IgnoreConditionsAuditCreationAttribute : Attribute
{
    public IgnoreConditionsAuditCreationAttribute(Type type, string conditions)
    {
        IsIgnore = true;
        Type = type;
        Conditions = conditions;
        // The cast throws InvalidCastException if the parser returns an expression that is not a
        // lambda.
        ParsedConditions = (LambdaExpression)ExpressionParserExtension.ParserFilterExpression(type, conditions);
        IsIgnore = true;
    }

    public Type? Type { get; }
    public string? Conditions { get; }
    public bool IsIgnore { get; }
    private LambdaExpression? ParsedConditions { get; set; }
    private Func<object, bool>? CompiledConditions => (Func<object, bool>)ParsedConditions!.Compile();
}
