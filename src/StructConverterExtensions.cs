/*
 * Converts between protobuf Struct, Value and ListValue and .NET objects in both directions.
 * Reading has two parallel recursive families: one turns nested structs into ExpandoObject for
 * dynamic member access, the other into Dictionary<string, object>. Writing runs
 * DictionaryToGrpcStruct into ObjectToGrpcValue, which recurses through nested dictionaries,
 * expandos and lists via ListToGrpcListValues. Dates and unrecognised types are sent as strings.
 */
using Google.Protobuf.WellKnownTypes;
using System.Collections;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using BuildingBlocks.ServiceContracts.MapperExtensions;
using BuildingBlocks.Web;
using ListValue = Google.Protobuf.WellKnownTypes.ListValue;
using Value = Google.Protobuf.WellKnownTypes.Value;

namespace BuildingBlocks.ServiceContracts;

public static class StructConverterExtensions
{
    /// <summary>
    /// A null or field-less struct yields null rather than an empty object, so a nested empty
    /// struct shows up as a null member.
    /// </summary>
    public static ExpandoObject GrpcStructToExpandedObjectOrNull(this Struct val)
    {
        if (val == null || val.Fields == null || val.Fields.Count <= 0)
        {
            return null;
        }

        var output = new ExpandoObject();
        IDictionary<string, object> dic = output;
        foreach (var field in val.Fields)
        {
            // Struct field keys come from a protobuf map and are unique, so Add cannot meet a
            // duplicate here.
            dic.Add(field.Key, field.Value.GrpcValueToObjectOrExpandedObject());
        }

        return output;
    }

    /// <summary>
    /// Returns empty expando object if source struct is null
    /// </summary>
    /// <param name="val"></param>
    /// <returns></returns>
    public static ExpandoObject GrpcStructToExpandedObject(this Struct val)
    {
        // Only the top level is guaranteed non-null; nested structs still go through the OrNull
        // variant and can become null members.
        var output = new ExpandoObject();
        if (val == null || val.Fields == null || val.Fields.Count <= 0)
        {
            return output;
        }

        IDictionary<string, object> dic = output;
        foreach (var field in val.Fields)
        {
            dic.Add(field.Key, field.Value.GrpcValueToObjectOrExpandedObject());
        }

        return output;
    }

    public static object GrpcValueToObjectOrExpandedObject(this Value val)
    {
        if (val == null)
        {
            return null;
        }

        // NullValue and an unset kind reach the default arm and give null. Numbers always come
        // back as double, so an int 3 written earlier reads back as 3.0.
        return val.KindCase switch
        {
            Value.KindOneofCase.BoolValue => val.BoolValue,
            Value.KindOneofCase.NumberValue => val.NumberValue,
            Value.KindOneofCase.StringValue => val.StringValue,
            Value.KindOneofCase.StructValue => val.StructValue.GrpcStructToExpandedObjectOrNull(),
            Value.KindOneofCase.ListValue => val.ListValue.GrpcListValuesToListOrExpandedObject(),
            _ => null
        };
    }

    public static List<object> GrpcListValuesToListOrExpandedObject(this ListValue val)
    {
        // An empty list becomes null, not an empty List.
        if (val == null || val.Values.Count <= 0)
        {
            return null;
        }

        var output = new List<object>();
        foreach (var value in val.Values)
        {
            var item = value.GrpcValueToObjectOrExpandedObject();
            // Null items, including null values and empty nested structs or lists, are dropped, so
            // positions shift: [1, null, 2] reads back as [1.0, 2.0].
            if (item != null)
            {
                output.Add(item);
            }
        }

        return output;
    }


    /// <summary>
    /// Same traversal as the expando path but builds plain dictionaries at every level, with null
    /// for a null or empty struct.
    /// </summary>
    public static Dictionary<string, object> GrpcStructToDictionary(this Struct val)
    {
        if (val == null || val.Fields == null || val.Fields.Count <= 0)
        {
            return null;
        }

        var output = new Dictionary<string, object>();
        foreach (var field in val.Fields)
        {
            output.Add(field.Key, field.Value.GrpcValueToObject());
        }

        return output;
    }


    public static object GrpcValueToObject(this Value val)
    {
        if (val == null)
        {
            return null;
        }

        return val.KindCase switch
        {
            Value.KindOneofCase.BoolValue => val.BoolValue,
            Value.KindOneofCase.NumberValue => val.NumberValue,
            Value.KindOneofCase.StringValue => val.StringValue,
            Value.KindOneofCase.StructValue => val.StructValue.GrpcStructToDictionary(),
            Value.KindOneofCase.ListValue => val.ListValue.GrpcListValuesToList(),
            _ => null
        };
    }

    public static List<object> GrpcListValuesToList(this ListValue val)
    {
        if (val == null || val.Values.Count <= 0)
        {
            return null;
        }

        var output = new List<object>();
        foreach (var value in val.Values)
        {
            // Nulls are dropped here too, matching the expando list reader.
            var item = value.GrpcValueToObject();
            if (item != null)
            {
                output.Add(item);
            }
        }

        return output;
    }


    /// <summary>
    /// Null or empty input gives null; ObjectToGrpcValue replaces that with an empty Struct for
    /// nested values.
    /// </summary>
    public static Struct DictionaryToGrpcStruct(this IDictionary<string, object> val)
    {
        if (val == null || val.Count <= 0)
        {
            return null;
        }

        var output = new Struct();
        foreach (var kvp in val)
        {
            output.Fields.Add(kvp.Key, kvp.Value.ObjectToGrpcValue());
        }

        return output;
    }

    /// <summary>
    /// Checks run in order and the first match wins: dictionaries before expandos, lists before
    /// scalars, numbers before strings, and ToString last.
    /// </summary>
    public static Value ObjectToGrpcValue(this object val)
    {
        if (val == null)
        {
            return Value.ForNull();
        }

        if (val is IDictionary dict)
        {
            // Non-string keys are skipped: a dictionary {1: "a", "b": 2} becomes a struct with
            // only field b.
            var keys = dict.Keys.OfType<string>().ToList();

            var output = new Dictionary<string, object>();
            foreach (var key in keys)
            {
                output.Add(key, dict[key]);
            }

            return Value.ForStruct(output.DictionaryToGrpcStruct() ?? new Struct());
        }

        // AutoBogus generates {} ExpandoObject rather than objects, let's convert when we can
        if (val is ExpandoObject expandoObject)
        {
            // ExpandoObject implements IDictionary<string, object>, so it reuses the struct
            // builder; an empty expando becomes an empty Struct.
            return Value.ForStruct(expandoObject.DictionaryToGrpcStruct() ?? new Struct());
        }

        if (val is IEnumerable enumerable)
        {
            // Only IList sequences become protobuf lists; other enumerables such as a HashSet, and
            // strings themselves, fall through to later checks.
            if (enumerable is IList list)
            {
                var objList = list.Cast<object>().ToList();
                return Value.ForList(objList.ListToGrpcListValues().Values.ToArray());
            }
        }

        if (val is bool b)
        {
            return Value.ForBool(b);
        }

        if (val is DateTime dt)
        {
            return Value.ForString(dt.ToCustomDateTimeString());
        }

        if (val is DateTimeOffset dto)
        {
            // The offset is removed by taking the UTC DateTime, so the same instant formats
            // identically whatever its original offset.
            return Value.ForString(dto.UtcDateTime.ToCustomDateTimeString());
        }

        // Numeric types are converted to double with invariant culture; if the helper gives back
        // anything other than a double, the result is a null Value instead.
        if (val.GetType().IsAssignableToGenericType(typeof(INumber<>)))
        {
            var doubleVal = CommonHelper.To(val, typeof(double), CultureInfo.InvariantCulture);
            if (doubleVal is double double2)
            {
                return Value.ForNumber(double2);
            }

            return Value.ForNull();
        }

        if (val is string str)
        {
            return Value.ForString(str);
        }

        // Anything else travels as its ToString text; a null ToString result fails the pattern and
        // falls to the null Value.
        var fallback = val.ToString();
        if (fallback is string str2)
        {
            return Value.ForString(str2);
        }


        return Value.ForNull();
    }

    public static ListValue ListToGrpcListValues(this IList<object> val)
    {
        var output = new ListValue();
        // Every element, null included, becomes a Value here, so nulls survive as NullValue even
        // though both list readers drop them.
        foreach (var v in val)
        {
            output.Values.Add(v.ObjectToGrpcValue());
        }

        return output;
    }
}
