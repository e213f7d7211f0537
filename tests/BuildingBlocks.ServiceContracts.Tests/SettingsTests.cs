/*
 * Tests BBSettingLoading, which binds name–value pairs onto an ISettings object by property name
 * and exports its properties as items keyed by type name, or a given name, and property. Settings
 * that load and save themselves receive the raw pairs and supply their own data with their own
 * prefix. Notification area lists and CommonSendEmailParams are checked at the end.
 */
using System.Globalization;
using BuildingBlocks.Abstractions.Settings;
using BuildingBlocks.Core;
using BuildingBlocks.ServiceContracts.CommonSharedDtos;
using BuildingBlocks.ServiceContracts.NotificationAbstractions;

namespace BuildingBlocks.ServiceContracts.Tests;

public class MailSettings : ISettings
{
    public string Host { get; set; }
    public int Port { get; set; } = 25;
    public int? Timeout { get; set; } = 30;
    public bool Ssl { get; set; }
    public DayOfWeek Day { get; set; }
    public decimal Rate { get; set; }
    /// <summary>
    /// Password is write-only and writes into Host; export leaves it out.
    /// </summary>
    public string Password { set => Host = value; }
}

public class SelfBoundSettings : ISettings, ISettingLoading, ISettingSaving
{
    public Dictionary<string, string> Data { get; } = new();
    public string Prefix => "Mail:main";
    public void BindData(IEnumerable<KeyValuePair<string, string>> setting) => setting.ToList().ForEach(kv => Data[kv.Key] = kv.Value);
    public IDictionary<string, string> GetSettingData() => Data;
}

public class SettingsTests
{
    [Fact]
    public void Settings_bind_from_name_value_pairs_and_export_with_their_prefix()
    {
        var loading = new BBSettingLoading(typeof(MailSettings));
        // Names match properties regardless of case, and "nope" matches none and is ignored.
        var pairs = new[] { new NameValue("host", "smtp.example.com"), new NameValue("PORT", "587"), new NameValue("ssl", "true"), new NameValue("Day", "Friday"), new NameValue("nope", "x") };

        var settings = loading.BindData(new MailSettings(), pairs.Select(p => (Setting)p));
        // Items are keyed "MailSettings.Property" with string values, and include defaults that
        // were never bound, such as Timeout 30.
        var items = loading.GetSettingItems(settings).ToDictionary(s => s.Id, s => s.Value);
        // With a name given, the key uses that name in place of the type name.
        var named = loading.GetNamedSettingItems(settings, "Mail").Select(s => s.Id);
        var self = new SelfBoundSettings();
        // SelfBoundSettings gets the pairs with their keys as given, and its exported ids start
        // with its own Prefix.
        loading.BindData(self, pairs.Select(p => (KeyValuePair<string, string>)p));

        Assert.Equal(("smtp.example.com", 587, true, DayOfWeek.Friday), (settings.Host, settings.Port, settings.Ssl, settings.Day));
        Assert.Equal("587", items["MailSettings.Port"]);
        Assert.Equal("30", items["MailSettings.Timeout"]);
        Assert.Contains("Mail.Host", named);
        Assert.Equal("smtp.example.com", self.Data["host"]);
        Assert.Equal("Mail:main.host", loading.GetSettingItems(self).First().Id);
    }

    [Fact]
    public void Export_uses_the_invariant_culture_and_skips_write_only_properties()
    {
        var loading = new BBSettingLoading(typeof(MailSettings));
        var culture = CultureInfo.CurrentCulture;
        // A culture with a decimal comma shows that the export still writes "1.5".
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var items = loading.GetSettingItems(new MailSettings { Rate = 1.5m }).ToList();
            // Splitting each id on the dot gives back the property name for binding.
            var back = loading.BindData(new MailSettings(), items.Select(s => new Setting { Name = s.Id.Split('.')[1], Value = s.Value }));

            Assert.Equal("1.5", items.Single(s => s.Id == "MailSettings.Rate").Value);
            Assert.Equal(1.5m, back.Rate);
            Assert.DoesNotContain(items, s => s.Id == "MailSettings.Password");
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void A_null_value_clears_a_nullable_property_and_leaves_a_non_nullable_one()
    {
        var loading = new BBSettingLoading(typeof(MailSettings));

        // Null leaves the non-nullable Port at its default 25, while the nullable Timeout and the
        // string Host become null.
        var settings = loading.BindData(new MailSettings { Host = "smtp" },
            [new Setting { Name = "Port", Value = null }, new Setting { Name = "Timeout", Value = null }, new Setting { Name = "Host", Value = null }]);

        Assert.Equal(25, settings.Port);
        Assert.Null(settings.Timeout);
        Assert.Null(settings.Host);
    }

    [Fact]
    public void Notification_areas_and_email_parameters()
    {
        // The http base comes out as https joined with the path, host is the bare host name, and
        // logo is a fixed path under the same https base.
        var email = new CommonSendEmailParams("Hi", "Ann", "Welcome", "http://acme.example.com", "orders/1");

        // There are ten areas in all; a group name narrows the list to that group, and an unknown
        // group gives none.
        Assert.Equal(10, NotificationSettingsExtensions.GetAllNotificationAreas().Count);
        Assert.Contains(NotificationSettings.HelpDesk.INCIDENT_REOPEND, NotificationSettingsExtensions.GetAllNotificationAreas("HelpDesk"));
        Assert.Empty(NotificationSettingsExtensions.GetAllNotificationAreas("Mobile"));
        Assert.Equal(("https://acme.example.com/orders/1", "acme.example.com"), (email.link, email.host));
        Assert.Equal("https://acme.example.com/assets/images/logo/full-logo.svg", email.logo);
    }
}
