using BuildingBlocks.ServiceContracts;
using BuildingBlocks.Validation.Extensions;
using Microsoft.EntityFrameworkCore;
using Struct = Google.Protobuf.WellKnownTypes.Struct;
using Value = Google.Protobuf.WellKnownTypes.Value;

namespace BuildingBlocks.Core.Linq;

// Kept out of the build until StructConverterExtensions (GrpcStructToDictionary,
// GrpcListValuesToList) compiles; see README.
public static partial class ExpressionParserExtension
{
    /// <summary>
    /// Adapter for protobuf Struct requests. groupBy, let and expression may each be a struct, a
    /// list of strings, or a comma-separated string. Any other kind throws
    /// InvalidOperationException.
    /// </summary>
    public static IQueryable<Dictionary<string, object>> CreateGroupByGrpcStructExpression(
        DbContext context, Struct s)
    {
        var groupByGrpcValue = s.Fields["groupBy"].NotBeNull();
        var letGrpcValue = s.Fields["let"].NotBeNull();
        var expressionGrpcValue = s.Fields["expression"].NotBeNull();
        var groupByDictionary = new Dictionary<string, string>();
        var expressionDictionary = new Dictionary<string, string>();
        var letValues = new Dictionary<string, string>();
        switch (groupByGrpcValue.KindCase)
        {
            case Value.KindOneofCase.StructValue:
            {
                var groupBy = groupByGrpcValue.StructValue.GrpcStructToDictionary().NotBeNull();
                foreach (var kvp in groupBy)
                {
                    if (kvp.Value is string valueKeyValue)
                        groupByDictionary[kvp.Key] = valueKeyValue;
                }

                break;
            }
            case Value.KindOneofCase.ListValue:
                // List and string forms are keyed by the path with dots replaced by underscores.
                // For example, "customer.name" becomes the key "customer_name". Distinct removes
                // exact repeats, but "a.b" and "a_b" still map to the same key, and ToDictionary
                // throws.
                groupByDictionary = groupByGrpcValue.ListValue.GrpcListValuesToList().OfType<string>().Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            case Value.KindOneofCase.StringValue:
                // The string is split on ',' with no trimming, so spaces around commas stay in the
                // paths.
                groupByDictionary = groupByGrpcValue
                    .StringValue.NotBeNullOrWhiteSpace()
                    .Split(',')
                    .NotBeNullOrEmpty()
                    .Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            default:
                throw new InvalidOperationException();
        }

        switch (letGrpcValue.KindCase)
        {
            case Value.KindOneofCase.StructValue:
            {
                var letGrpc = letGrpcValue.StructValue.GrpcStructToDictionary().NotBeNull();
                foreach (var kvp in letGrpc)
                {
                    if (kvp.Value is string valueKeyValue)
                        letValues[kvp.Key] = valueKeyValue;
                }

                break;
            }
            case Value.KindOneofCase.ListValue:
                letValues = letGrpcValue.ListValue.GrpcListValuesToList().OfType<string>().Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            case Value.KindOneofCase.StringValue:
                letValues = letGrpcValue
                    .StringValue.NotBeNullOrWhiteSpace()
                    .Split(',')
                    .NotBeNullOrEmpty().Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            default:
                throw new InvalidOperationException();
        }

        switch (expressionGrpcValue.KindCase)
        {
            case Value.KindOneofCase.StructValue:
            {
                var expression = expressionGrpcValue
                    .StructValue.GrpcStructToDictionary().NotBeNull();
                foreach (var kvp in expression)
                {
                    if (kvp.Value is string valueKeyValue)
                        expressionDictionary[kvp.Key] = valueKeyValue;
                }

                break;
            }
            case Value.KindOneofCase.ListValue:
                expressionDictionary = expressionGrpcValue.ListValue.GrpcListValuesToList().OfType<string>().Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            case Value.KindOneofCase.StringValue:
                expressionDictionary = expressionGrpcValue
                    .StringValue.NotBeNullOrWhiteSpace()
                    .Split(',')
                    .NotBeNullOrEmpty()
                    .Distinct()
                    .ToDictionary(e => e.Replace('.', '_'), e => e);
                break;
            default:
                throw new InvalidOperationException();
        }

        return CreateGroupByExpressionToDictionary(context, letValues, groupByDictionary, expressionDictionary);
    }
}
