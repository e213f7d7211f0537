/*
 * One named match within an expression string: it starts at Index and runs for Length characters,
 * and LastIndex is the position just past it. For example, Index 4 with Length 3 gives 7.
 */
using System;
using System.Linq.Expressions;

namespace BuildingBlocks.Core.Linq;

public class ExpressionParserItem
{
    public virtual int Index { get; set; }

    public virtual int Length { get; set; }

    public virtual string Name { get; set; }

    public virtual string Value { get; set; }

    public virtual int LastIndex => Index + Length;

    public override string ToString()
    {
        return $"{Name}={{{Value}}} ({Index},{Length}) {LastIndex}";
    }
}
