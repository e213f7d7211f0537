using App.Grpc.Protobuf.Common.v1.DTO;

public static class DynamicFieldMapperExtensions
{
    /// <summary> Apply dynamic field mapping to the order keys; when several keys map to the same field, the last entry wins. </summary>
    public static IDictionary<string, CommonPropOrderValue> ApplyDynamicFieldMapping(
        this IDictionary<string, CommonPropOrderValue> orders,
        IDictionary<string, string> fieldMappings)
    {
        var updated = new Dictionary<string, CommonPropOrderValue>();

        foreach (var order in orders)
        {
            var currentKey = order.Key;
            var currentKeyToLower = currentKey.ToLower();

            // Map the key if a mapping exists
            if (fieldMappings.TryGetValue(currentKeyToLower, out var newKeyValue))
                currentKey = newKeyValue;

            // The indexer overwrites silently, so two keys mapping to one field keep only the
            // later value.
            updated[currentKey] = order.Value;
        }

        return updated;
    }

    /// <summary>
    /// Unlike the dictionary version, duplicates after mapping are all kept, in input order.
    /// </summary>
    public static IList<CommonPropOrderV3Dto> ApplyDynamicFieldMappingV3(
        this IList<CommonPropOrderV3Dto> ordersV3,
        IDictionary<string, string> fieldMappings)
    {
        var updated = new List<CommonPropOrderV3Dto>();

        foreach (var orderV3 in ordersV3)
        {
            var currentField = orderV3.Field;
            // A null Field would throw here.
            var currentFieldToLower = currentField.ToLower();

            // Map the key if a mapping exists
            if (fieldMappings.TryGetValue(currentFieldToLower, out var newKeyValue))
                currentField = newKeyValue;

            // Always preserve the order entry, even if a mapped field already exists
            updated.Add(new CommonPropOrderV3Dto { Field = currentField, Order = orderV3.Order });
        }

        return updated;
    }
}
