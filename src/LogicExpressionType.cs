namespace BuildingBlocks.ServiceContracts;

/// <summary>
/// How a predicate joins the one before it. The "2" forms negate the joined predicate: And2 is
/// "and not", Or2 is "or not", and Xor2 negates the whole xor.
/// </summary>
public enum LogicExpressionType
{
    And,
    Or,
    Xor,
    And2,
    Or2,
    Xor2
}
