/*
 * Converts a settings object's properties to string key/value pairs and back. On construction it
 * reflects over the type's public writable properties, except one named Prefix, and stores two
 * things for each, keyed by property name: a setter that turns a string into the property's type
 * and a getter that renders the value as a string. BindData pushes pairs through the setters,
 * unless the object implements ISettingLoading and binds itself. The GetSettingItems and
 * GetNamedSettingItems methods read values through the getters, or through ISettingSaving, and put
 * a prefix on each name.
 */
using System.Globalization;
using BuildingBlocks.Core;
using BuildingBlocks.ServiceContracts;

namespace BuildingBlocks.Abstractions.Settings;

public class BBSettingLoading
{
    /// <summary>
    /// Setters keyed by property name. BindData skips any key that has no entry here.
    /// </summary>
    private readonly Dictionary<string, Action<object, string>> _setProperties;
    private readonly Dictionary<string, Func<object, string>> _getProperties;
    private Type _settingType;

    /// <summary>
    /// Both maps default to an ordinal ignore-case comparer, so a key "retrycount" binds to
    /// RetryCount. With that comparer, two properties whose names differ only by case make Add
    /// throw while the maps are built.
    /// </summary>
    public BBSettingLoading(Type settingType, StringComparer? comparer = null)
    {
        _settingType = settingType;
        _getProperties = new(comparer ?? StringComparer.OrdinalIgnoreCase);
        _setProperties = new(comparer ?? StringComparer.OrdinalIgnoreCase);

        // This runs inside the constructor, so an override runs before the body of any derived
        // constructor.
        OnConstruction();
    }


    public virtual void OnConstruction()
    {
        var properties = _settingType.GetProperties();

        foreach (var item in properties)
        {
            // Prefix is used to build item names, so it is kept out of both maps. The match
            // ignores case.
            if (item.Name.Equals("Prefix", StringComparison.OrdinalIgnoreCase))
            {
                continue;
            }

            // Read-only properties are skipped, so they never appear in exported items either.
            if (!item.CanWrite)
            {
                continue;
            }

            // True when the property can hold null (a reference type or Nullable<T>); to other
            // types null values are not assigned.
            var isNullableType = !item.PropertyType.IsValueType || Nullable.GetUnderlyingType(item.PropertyType) != null;
            if ((Nullable.GetUnderlyingType(item.PropertyType) ?? item.GetType()) == typeof(string))
            {
                if (item.CanWrite)
                {
                    _setProperties.Add(item.Name, (obj, val) =>
                    {
                        if (obj == null)
                        {
                            return;
                        }

                        if (val == null && isNullableType == false)
                        {
                            return;
                        }

                        item.SetValue(obj, val);
                    });
                }

                if (item.CanRead)
                {
                    _getProperties.Add(item.Name, (obj) =>
                    {
                        if (obj == null)
                        {
                            return ((string?)null)!;
                        }

                        return item.GetValue(obj, null)?.ToString()!;
                    });
                }
            }
            else
            {
                if (item.CanWrite)
                {
                    // A null target, or a null for a non-nullable property, is ignored and the
                    // current value stays. Any other value goes through CommonHelper.To with the
                    // invariant culture, so the thread culture plays no part in the conversion.
                    _setProperties.Add(item.Name, (obj, val) =>
                    {
                        if (obj == null)
                        {
                            return;
                        }

                        if (val == null && isNullableType == false)
                        {
                            return;
                        }

                        var finalValue = CommonHelper.To(val, item.PropertyType, CultureInfo.InvariantCulture);
                        item.SetValue(obj, finalValue);
                    });
                }

                if (item.CanRead)
                {
                    // Returns null when the target is null, so the exported item then carries a
                    // null value.
                    _getProperties.Add(item.Name, (obj) =>
                    {
                        if (obj == null)
                        {
                            return ((string?)null)!;
                        }

                        var value = item.GetValue(obj, null);
                        // Null property values are exported as null instead of an empty string,
                        // others with the invariant culture that binding reads them back with.
                        if (value is not null)
                        {
                            return Convert.ToString(value, CultureInfo.InvariantCulture)!;
                        }

                        return ((string?)null)!;
                    });
                }
            }
        }
    }

    /// <summary>
    /// Changes the passed instance in place and returns it. Pairs are matched by bare property
    /// name, not by a prefixed key, and keys with no setter are skipped. An ISettingLoading
    /// implementer gets the whole sequence instead, and no setter runs.
    /// </summary>
    public virtual ISettings BindData(ISettings setting, IEnumerable<KeyValuePair<string, string>> settings)
    {
        if (setting is ISettingLoading loading)
        {
            loading.BindData(settings);

            return setting;
        }

        foreach (var kv in settings)
        {
            var func = _setProperties.GetOrDefault(kv.Key);
            func?.Invoke(setting, kv.Value);
        }

        return setting;
    }

    /// <summary>
    /// Works like the pair overload but matches on Setting.Name. On the ISettingLoading path the
    /// items pass through a Dictionary, so duplicate names throw.
    /// </summary>
    public virtual T BindData<T>(T setting, IEnumerable<Setting> settings) where T : ISettings
    {
        if (setting is ISettingLoading loading)
        {
            loading.BindData(settings);

            return setting;
        }

        foreach (var kv in settings)
        {
            var func = _setProperties.GetOrDefault(kv.Name);
            func?.Invoke(setting, kv.Value);
        }

        return setting;
    }

    /// <summary>
    /// Every name gets setting.Prefix. The getter path is materialized with ToList, so values are
    /// read at call time rather than during enumeration.
    /// </summary>
    public virtual IEnumerable<Setting> GetSettingItems(ISettings setting)
    {
        if (setting is ISettingSaving saving)
        {
            return saving.GetSettingItems().Select(e => e.WithPrefix(setting.Prefix));
        }

        return _getProperties.Select(e => new Setting() { Name = e.Key, Value = e.Value(setting) }
            .WithPrefix(setting.Prefix)).ToList();
    }

    public virtual IEnumerable<Setting> GetSettingItems(ISettings setting, string settingPrefix)
    {
        // A null, empty or blank prefix falls back to the setting's own Prefix.
        if (string.IsNullOrWhiteSpace(settingPrefix))
        {
            settingPrefix = setting.Prefix;
        }

        if (setting is ISettingSaving saving)
        {
            return saving.GetSettingItems().Select(e => e.WithPrefix(settingPrefix));
        }

        return _getProperties.Select(e => new Setting() { Name = e.Key, Value = e.Value(setting) }
            .WithPrefix(settingPrefix)).ToList();
    }

    public virtual IEnumerable<Setting> GetNamedSettingItems(ISettings setting)
    {
        // Prefix "Smtp" with setting name "Main" gives "Smtp:Main". With the default empty name it
        // gives "Smtp:", and the trailing colon is then cut back to "Smtp". A Prefix that already
        // holds a colon is kept, minus any trailing colon.
        var settingName = setting.Prefix;
        if (settingName.Contains(':') == false)
            settingName = $"{settingName}:{setting.GetSettingName()}";

        if (settingName.EndsWith(':'))
        {
            settingName = settingName[..^1];
        }

        if (setting is ISettingSaving saving)
        {
            return saving.GetSettingItems().Select(e => e.WithPrefix(settingName));
        }

        return _getProperties.Select(e => new Setting() { Name = e.Key, Value = e.Value(setting) }
            .WithPrefix(settingName)).ToList();
    }

    public virtual IEnumerable<Setting> GetNamedSettingItems(ISettings setting, string settingPrefix)
    {
        // Builds the name the same way as the overload above, from the given prefix or, when that
        // is blank, from the setting's Prefix.
        if (string.IsNullOrWhiteSpace(settingPrefix))
        {
            settingPrefix = setting.Prefix;
        }

        if (settingPrefix.Contains(':') == false)
            settingPrefix = $"{settingPrefix}:{setting.GetSettingName()}";

        if (settingPrefix.EndsWith(':'))
        {
            settingPrefix = settingPrefix[..^1];
        }


        if (setting is ISettingSaving saving)
        {
            return saving.GetSettingItems().Select(e => e.WithPrefix(settingPrefix));
        }

        return _getProperties.Select(e => new Setting() { Name = e.Key, Value = e.Value(setting) }
            .WithPrefix(settingPrefix)).ToList();
    }
}
