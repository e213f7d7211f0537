/*
 * Default naming for settings: Prefix and the short prefix are the runtime class name, the long
 * prefix is its full name, and the setting name is empty. SetSettingName does nothing.
 */
namespace BuildingBlocks.Abstractions.Settings;

public interface ISettings
{
    public string Prefix => GetType().Name;

    string GetShortPrefix()
    {
        return GetType().Name;
    }

    string GetLongPrefix()
    {
        return GetType().FullName ?? GetType().Name;
    }

    string GetSettingName()
    {
        return "";
    }

    void SetSettingName(string name)
    {
    }
}
