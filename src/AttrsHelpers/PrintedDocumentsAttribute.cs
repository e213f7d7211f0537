/*
 * Two attributes carry series, record-number and full-number strings for printed documents. The
 * first holds a fixed IsPrinted flag. The second works out IsPrinted for each instance from a
 * condition string that is parsed against a given type. Parsing and compiling happen in the
 * constructor, so a bad condition fails when the attribute is built. Reflection builds a fresh
 * attribute instance on each lookup, and each new instance parses again.
 */
using System;
using Ardalis.GuardClauses;
using BuildingBlocks.Core.Linq;

namespace BuildingBlocks.ServiceContracts.AttrsHelpers
{
    public class PrintedDocumentsAttribute : Attribute
    {
        public PrintedDocumentsAttribute(string Series, string RecordNo, string FullNo, bool IsPrinted)
        {
            this.RecordNo = RecordNo;
            this.FullNo = FullNo;
            this.Series = Series;
            this.IsPrinted = IsPrinted;
        }

        public string RecordNo { get; }

        public string FullNo { get; }

        public string Series { get; }

        public bool IsPrinted { get; }
    }

    public class PrintedDocumentsWithConditionAttribute : Attribute
    {
        public PrintedDocumentsWithConditionAttribute(string series, string recordNo, string fullNo, Type type, string conditions)
        {
            RecordNo = recordNo;
            FullNo = fullNo;
            Series = series;
            Type = type;
            Conditions = conditions;
            // If conditions is null or blank, nothing is parsed and CompiledConditions stays null,
            // so IsPrinted returns false for every instance.
            if (!string.IsNullOrWhiteSpace(conditions))
            {
                ParsedConditions = ExpressionParserExtension.ParserFilterExpression(type, conditions);
                var compiledCondition = ParsedConditions.Compile();
                // DynamicInvoke takes the argument untyped, and the result is cast to bool. A
                // lambda whose result is not a bool therefore makes the cast throw.
                CompiledConditions = (object obj) =>
                {
                    bool fnRes = (bool)compiledCondition.DynamicInvoke(new object[] { obj });
                    return fnRes;
                };
            }
        }

        public string RecordNo { get; }

        public string FullNo { get; }

        public string Series { get; }

        public Type Type { get; }

        public string Conditions { get; }

        private System.Linq.Expressions.LambdaExpression ParsedConditions { get; }

        private Func<object, bool> CompiledConditions { get; }

        /// <summary>
        /// A null instance returns false before the delegate runs, so the compiled condition never
        /// sees null.
        /// </summary>
        public bool IsPrinted(object instance)
        {
            if (instance == null || CompiledConditions == null)
                return false;
            return CompiledConditions(instance);
        }
    }
}
