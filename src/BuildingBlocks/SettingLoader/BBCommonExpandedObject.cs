namespace BuildingBlocks.SettingLoader;

/// <summary>
/// One row read from a data reader or a setting: column or key names with their values.
/// </summary>
public class BBCommonExpandedObject : Dictionary<string, object>
{
}
