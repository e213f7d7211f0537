using BuildingBlocks.ServiceContracts;

namespace BuildingBlocks.EFCore.EFQuery;

/// <summary>
/// One filter rule: the field path, the operator and the value as text, and the logic that joins it
/// to the rule after it. Rules that share a Group are combined first; Group is never null, so rules
/// given without one all fall in the same group.
/// </summary>
public record FilterModel(string Field, string Operator, string Value, LogicExpressionType LogicType)
{
    public string Group { get; init; } = string.Empty;
}
