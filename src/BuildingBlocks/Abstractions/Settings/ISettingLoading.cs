/*
 * Funnels every BindData overload into the single abstract BindData over key/value pairs, so an
 * implementer writes only that method. Setting and NameValue items are cast to pairs and collected
 * into a Dictionary first, so duplicate names throw there. Arrays are turned into lists, and
 * dictionaries into pair lists.
 */
using BuildingBlocks.Core;

namespace BuildingBlocks.Abstractions.Settings;

public interface ISettingLoading
{
    void BindData(params BuildingBlocks.Abstractions.Settings.Setting[] setting)
    {
        BindData(setting.ToList());
    }

    void BindData(IEnumerable<BuildingBlocks.Abstractions.Settings.Setting> setting)
    {
        // The Dictionary compares names case-sensitively, so "Host" and "host" both pass through
        // as separate keys.
        var dictionary = new Dictionary<string, string>(setting.Select((e) => (KeyValuePair<string, string>)e));
        BindData(dictionary);
    }

    void BindData(params BuildingBlocks.Core.NameValue[] setting)
    {
        BindData(setting.ToList());
    }

    void BindData(IEnumerable<BuildingBlocks.Core.NameValue> setting)
    {
        var dictionary = new Dictionary<string, string>(setting.Select((e) => (KeyValuePair<string, string>)e));
        BindData(dictionary);
    }

    void BindData(params KeyValuePair<string, string>[] setting)
    {
        BindData(setting.ToList());
    }

    void BindData(IDictionary<string, string> setting)
    {
        BindData(setting.ToList());
    }

    void BindData(IEnumerable<KeyValuePair<string, string>> setting);
}
