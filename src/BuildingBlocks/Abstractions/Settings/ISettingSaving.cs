/*
 * Lets a settings object export itself as a dictionary; GetSettingItems casts each entry to a
 * Setting.
 */
namespace BuildingBlocks.Abstractions.Settings;

public interface ISettingSaving
{
    IDictionary<string, string> GetSettingData();

    IEnumerable<Setting> GetSettingItems()
    {
        return GetSettingData().Select((e) => (Setting)e);
    }
}
