/*
 * Tests Options against a real JSON file in a temporary folder. Most tests write through one
 * instance and read through a new one opened on the same path, so the assertions check what
 * reached the file rather than the in-memory object. Others write the file by hand to check
 * reading, count signals from the observables, or delete the file to show that an unchanged value
 * triggers no write. xUnit creates a new instance for each test, so each test gets its own folder,
 * which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reactive;
using System.Threading.Tasks;
using DeepL.Models.DocumentTranslation;
using DeepL.Models.DocumentTranslation.Formality;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities;
using DeepL.Utilities.Native;
using Xunit;
using ZeroInstall.Model;

namespace OptionsHandling.Tests;

public class OptionsTests : IDisposable
{
    /// <summary>
    /// The folder is not created here. Options creates it on the first save, and tests that write
    /// the file by hand create it themselves.
    /// </summary>
    readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    readonly string path;

    public OptionsTests() => path = Path.Combine(folder, "settings.json");

    public void Dispose()
    {
        // Some tests never save, so the folder may not exist.
        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void Preferences_SurviveReopen()
    {
        // A non-UTC offset checks that the value survives the JSON round trip; Assert.Equal
        // compares DateTimeOffset values as instants.
        var timestamp = new DateTimeOffset(2026, 12, 13, 10, 30, 0, TimeSpan.FromHours(1));
        using (var options = new Options(path))
        {
            options.ClosingBehavior = ClosingBehavior.AskOnClose;
            options.ScreenCaptureLanguages = [new CultureInfo("de-DE"), new CultureInfo("fr-FR")];
            options.WriteTabPromotionBannerCloseTimestamp = timestamp;
            options.RewriteTextKey = new ShortcutKey(ModifierKeys.Control | ModifierKeys.Shift, Key.R);
            // The null top must read back as null rather than 0, and the other numbers come back
            // as doubles.
            options.SetPosition(MainWindowState.Maximized, 10.5, null, 800, 600);
            options.ScreenCaptureKey = new ShortcutKey(ModifierKeys.Alt, Key.S);
            ((IUserPreferencesHandling)options).ScreenCaptureKey = Key.Q;
        }

        using var reopened = new Options(path);
        Assert.Equal(ClosingBehavior.AskOnClose, reopened.ClosingBehavior);
        // Compared by name, because cultures are stored as names and recreated on reading.
        Assert.Equal(["de-DE", "fr-FR"], Array.ConvertAll(reopened.ScreenCaptureLanguages, culture => culture.Name));
        Assert.Equal(timestamp, reopened.WriteTabPromotionBannerCloseTimestamp);
        Assert.Equal(new ShortcutKey(ModifierKeys.Control | ModifierKeys.Shift, Key.R), reopened.RewriteTextKey);
        Assert.Equal((MainWindowState.Maximized, 10.5, (double?)null, 800d, 600d),
            (reopened.LastWindowState, reopened.WindowLeft, reopened.WindowTop, reopened.WindowWidth, reopened.WindowHeight));
        Assert.Equal(new ShortcutKey(ModifierKeys.Alt, Key.Q), reopened.ScreenCaptureKey);
        Assert.Equal(Key.Q, ((IUserPreferencesHandling)reopened).ScreenCaptureKey);
        // Confirms that enums are written to the file by name, not by number.
        Assert.Contains("\"AskOnClose\"", File.ReadAllText(path));
    }

    [Fact]
    public void Observable_FiresOnceOnChange_AndNotOnSameValue()
    {
        using var options = new Options(path);
        var changes = 0;
        using var subscription = options.ObserveScreenCaptureChanges.Subscribe(_ => changes++);

        options.IsScreenCaptureEnabled = true;
        // The second, equal assignment must not signal.
        options.IsScreenCaptureEnabled = true;

        Assert.Equal(1, changes);
    }

    [Fact]
    public void OlderCustomShortcutKey_IsTheKeyOfTranslateTextCustomKey()
    {
        using var options = new Options(path);
        var changes = new List<Unit>();
        using var subscription = ((IUserPreferencesHandling)options).ObserveCustomShortcutKeyChanges.Subscribe(changes.Add);

        // Nothing is stored yet, so the key is Key.None, which reads as null.
        Assert.Null(options.CustomShortcutKey);
        options.TranslateTextCustomKey = new ShortcutKey(ModifierKeys.Control, Key.T);
        // Replaces only the key; the Control modifier stays.
        options.CustomShortcutKey = Key.D;
        Assert.Equal(new ShortcutKey(ModifierKeys.Control, Key.D), options.TranslateTextCustomKey);

        options.CustomShortcutKey = null;
        // Assigning null cleared the modifiers as well as the key.
        Assert.Equal(default, options.TranslateTextCustomKey);
        // Each of the three assignments was a real change, so there are three signals.
        Assert.Equal(3, changes.Count);
    }

    [Fact]
    public void DeveloperOptions_SurviveReopen_AndFeatureGatePinsAreReadFromTheFile()
    {
        using (var options = new Options(path))
        {
            options.TranslatorUrlQueryParameters = [Tuple.Create("debug", "1")];
            options.SessionIdUpdateInterval = TimeSpan.FromMinutes(5);
            options.BetaChannelRoute = "beta";
        }

        // Appends a FeatureGatePins member by stripping the closing brace. The added comma is
        // valid because the three values set above make the object non-empty, and the pins have no
        // setter to use instead.
        var file = File.ReadAllText(path).TrimEnd().TrimEnd('}') + ", \"FeatureGatePins\": { \"gate-a\": true, \"gate-b\": false } }";
        File.WriteAllText(path, file);

        using var reopened = new Options(path);
        Assert.Equal([Tuple.Create("debug", "1")], reopened.TranslatorUrlQueryParameters);
        Assert.Equal(TimeSpan.FromMinutes(5), reopened.SessionIdUpdateInterval);
        Assert.Equal("beta", reopened.BetaChannelRoute);
        Assert.Equal(new Dictionary<string, bool> { ["gate-a"] = true, ["gate-b"] = false }, reopened.FeatureGatePins);
        // Never set, so it reads as empty.
        Assert.Empty(reopened.WriteUrlQueryParameters);
    }

    [Fact]
    public void UserConfiguration_IsReadFromTheFile_AndCleared()
    {
        Directory.CreateDirectory(folder);
        // The keys match the names Options reads for these values.
        File.WriteAllText(path, """
            { "RefreshToken": "refresh", "AccessToken": "access", "User": { "Name": "Ada", "Email": "ada@example.org" } }
            """);
        using var options = new Options(path);

        Assert.True(options.HasOldUserInformation);
        Assert.Equal("refresh", options.LoadRefreshToken()?.Token);
        Assert.Equal("access", options.LoadAccessToken()?.Token);
        Assert.Equal(("Ada", "ada@example.org"), (options.LoadUser()?.Name, options.LoadUser()?.Email));

        options.ClearAccessToken();
        Assert.Null(options.LoadAccessToken());
        // Only the refresh token counts, so this stays true after the access token is cleared.
        Assert.True(options.HasOldUserInformation);

        options.ClearOldUserInformation();
        Assert.False(options.HasOldUserInformation);
        // A fresh instance shows that the removal reached the file.
        Assert.Null(new Options(path).LoadUser());
    }

    [Fact]
    public void ResetUserSettings_EmptiesTheStore()
    {
        using (var options = new Options(path))
        {
            options.UseAssistant = true;
            options.ScreenCaptureLanguages = [new CultureInfo("de-DE")];
            // The reset follows the writes, so the reopened store must show defaults.
            options.ResetUserSettings();
        }

        using var reopened = new Options(path);
        Assert.False(reopened.UseAssistant);
        Assert.Empty(reopened.ScreenCaptureLanguages);
    }

    [Fact]
    public void ProxySettings_AreApplyableAndGiveTheirServerString_OnlyWhenOnWithHostAndPortInRange()
    {
        using var options = new Options(path);
        var changes = 0;
        using var subscription = options.ObserveChange.Subscribe(_ => changes++);
        options.ProtocolScheme = ProxyProtocolScheme.Https;
        options.Host = "proxy.local";
        options.Port = 8080;
        // Host and port alone do not make the settings applyable while UseProxy is false.
        Assert.False(options.AreSettingsApplyable());

        options.UseProxy = true;
        Assert.True(options.AreSettingsApplyable());
        Assert.Equal("https://proxy.local:8080", options.BuildProxyServerString(true));
        // With true the string includes the scheme; with false it is host and port only, read here
        // from the file by a new instance.
        Assert.Equal("proxy.local:8080", new Options(path).BuildProxyServerString(false));
        // Each of the four setters moved a value off its default, so there are four signals.
        Assert.Equal(4, changes);

        // 65536 is one above the largest port, and -1 is below zero; both must be rejected.
        options.Port = 65536;
        Assert.False(options.AreSettingsApplyable());
        options.Port = -1;
        Assert.False(options.AreSettingsApplyable());
        // With a host of only whitespace the settings must not be applyable; port 0 is set
        // alongside it.
        options.Port = 0;
        options.Host = " ";
        Assert.False(options.AreSettingsApplyable());
    }

    [Fact]
    public void PersistedInput_StoresANewValueOnce()
    {
        using (var options = new Options(path))
        {
            // Set through PersistedInput, then read back as SsoIdentityProvider after reopening.
            options.PersistedInput.SsoIdentityProvider = "idp";
        }

        using var reopened = new Options(path);
        Assert.Equal("idp", reopened.SsoIdentityProvider);
        // With the file gone, assigning the same provider must not recreate it, because an equal
        // value writes nothing.
        File.Delete(path);
        reopened.PersistedInput.SsoIdentityProvider = "idp";
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void MigrationEvent_ReachesAnObserverThatSubscribesAfterTheReport()
    {
        using var options = new Options(path);
        var reported = new OptionMigrationEvent(OptionMigrationReason.UnsupportedShortcutResetToDefault);
        // The event is reported before anyone subscribes.
        options.ReportMigrationEvent(reported);

        var seen = new List<MigrationEvent>();
        using var subscription = options.ObserveMigrationEvents.Subscribe(seen.Add);

        // The later subscriber must still receive the earlier event.
        Assert.Equal([reported], seen);
    }

    [Fact]
    public void Blacklist_AddsOnce_RemovesAndClears()
    {
        using var options = new Options(path);
        Assert.True(options.AddProcessToBlacklist(new ProcessInfo("a")));
        // A duplicate returns false and writes nothing.
        Assert.False(options.AddProcessToBlacklist(new ProcessInfo("a")));
        Assert.True(options.AddProcessToBlacklist(new ProcessInfo("b")));
        // A new instance shows that both entries, in insertion order, reached the file.
        Assert.Equal([new ProcessInfo("a"), new ProcessInfo("b")], new Options(path).ProcessBlacklist);

        Assert.True(options.RemoveProcessToBlacklist(new ProcessInfo("a")));
        // Already removed, so the call returns false.
        Assert.False(options.RemoveProcessToBlacklist(new ProcessInfo("a")));
        Assert.Equal([new ProcessInfo("b")], options.ProcessBlacklist);

        options.ClearBlacklist();
        Assert.Empty(options.ProcessBlacklist);
    }

    [Fact]
    public void UpdateVersions_AreReadOnce_AndABadStringThrows()
    {
        using var options = new Options(path);
        // Versions with two and three parts.
        options.SaveUpdatedVersion(new ImplementationVersion("1.2"), new ImplementationVersion("1.3.0"));

        // The first read returns the pair and clears it.
        Assert.Equal((new ImplementationVersion("1.2"), new ImplementationVersion("1.3.0")),
            new Options(path).GetAndClearUpdatedVersions());
        // Both keys are gone, so null reaches the ImplementationVersion constructor, which throws.
        Assert.Throws<ArgumentException>(() => new Options(path).GetAndClearUpdatedVersions());

        // A part containing a non-digit makes the version invalid.
        File.WriteAllText(path, """{ "UpdatedFromVersion": "1.x", "UpdatedToVersion": "2.0" }""");
        Assert.Throws<ArgumentException>(() => new Options(path).GetAndClearUpdatedVersions());
    }

    [Fact]
    public void OlderUpdateVersions_GiveNullForWhatIsMissingOrInvalid()
    {
        using var options = new Options(path);
        IAppConfigurationHandling appConfiguration = options;
        appConfiguration.SaveUpdatedVersion(new Version(1, 2), new Version(1, 3));
        Assert.Equal((new Version(1, 2), new Version(1, 3)), appConfiguration.GetAndClearUpdatedVersions());
        // Already cleared, so both sides come back null instead of throwing.
        Assert.Equal((null, null), appConfiguration.GetAndClearUpdatedVersions());

        File.WriteAllText(path, """{ "UpdatedFromVersion": "bad", "UpdatedToVersion": "2.0" }""");
        // Only the invalid side becomes null.
        Assert.Equal((null, new Version(2, 0)), ((IAppConfigurationHandling)new Options(path)).GetAndClearUpdatedVersions());
    }

    [Fact]
    public async Task SavedTranslations_BrowserValues_AndVisitedPages_SurviveReopen()
    {
        // A null argument and a fixed timestamp check that nulls and dates survive the round trip.
        var document = new SavedDocumentTranslation("a.docx", null, "de", DateTimeOffset.UnixEpoch, "a_de.docx",
            DocTransFormality.Formal, DocumentStatus.Translated, "termbase");
        using (var options = new Options(path))
        {
            await options.SaveDocumentsAsync([document]);
            options.Save("theme", "dark");
            options.Save("zoom", "1.5");
            // Deleting zoom after saving it must leave no key behind.
            options.Delete("zoom");
            options.AddVisitedFeaturesModalPageIdentifer(2);
            // The duplicate add must not repeat the identifier.
            options.AddVisitedFeaturesModalPageIdentifer(2);
            options.AddVisitedFeaturesModalPageIdentifer(3);
            options.RemoveVisitedFeaturesModalPageIdentifier(3);
        }

        using var reopened = new Options(path);
        // Assert.Equivalent compares the read-back document member by member.
        Assert.Equivalent(document, Assert.Single(await reopened.LoadSavedDocumentsAsync()));
        Assert.Equal("dark", reopened.Load("theme"));
        Assert.Null(reopened.Load("zoom"));
        Assert.False(reopened.Exists("zoom"));
        Assert.True(reopened.IsFeaturesModalPageIdentifierVisited(2));
        Assert.False(reopened.IsFeaturesModalPageIdentifierVisited(3));
        // The raw JSON shows 2 stored once and 3 removed.
        Assert.Equal("[2]", System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(path))!["VisitedFeaturesModalPageIdentifiers"]!.ToJsonString());
    }
}
