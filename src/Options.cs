/*
 * Persists the client's settings as one JSON object that is loaded into memory once. Every getter
 * reads that object through Get, keyed by the calling member's name. Every write goes through
 * Store, which reports a change only when the serialized value differs from what is stored, or
 * from the type's default when the key is absent. Set and the few multi-value methods call Save
 * after a real change, which rewrites the whole file, and only then signal the matching Rx
 * subject. All subjects and the migration events share one CompositeDisposable, which Dispose
 * releases. Missing values read as the type's default, and collection getters turn a missing value
 * into an empty one.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using DeepL.Models.DocTrans;
using DeepL.Models.DocumentTranslation.Formality;
using DeepL.Models.DocumentTranslation.Pdf;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Theming;
using DeepL.Utilities;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Native;
using ZeroInstall.Model;

namespace DeepL.Models.OptionsHandling;

/// <summary>
/// Keeps the client's settings in one JSON file, one property per option under its property name,
/// and writes the whole file on every change.
/// </summary>
public class Options : IDisposable, IGeneralPreferencesHandling, IDialogConfigurationHandling,
    IWindowConfigurationHandling, IInstancePreferencesHandling, IAccountPreferencesHandling,
    IVoiceInstallationHandling, ICefConfigurationHandling, IShortcutPreferencesHandling, IShortcutStatusChanger,
    IReadDeveloperOptions, ISetDeveloperOptions, IUserConfigurationHandling, IHiddenMenuConfigurationHandling,
    IUserPreferencesHandling, IUserProxyHandling, IPersistedInputHandling, IMigrationEvents, IProcessBlacklistHandling,
    IInstallerHandling, IAppConfigurationHandling, ISavedDocumentTranslationsHandling, IBrowserConfigurationHandling,
    IFeaturesModalPageConfigurationHandling
{
    /// <summary>
    /// These are keys for values read by methods or private helpers, where CallerMemberName would
    /// give the wrong key, so they are passed explicitly to Get, Store, Set and Remove.
    /// </summary>
    const string UpdatedFromVersion = nameof(UpdatedFromVersion);
    const string UpdatedToVersion = nameof(UpdatedToVersion);
    const string SavedDocumentTranslations = nameof(SavedDocumentTranslations);
    const string BrowserConfiguration = nameof(BrowserConfiguration);
    const string VisitedFeaturesModalPageIdentifiers = nameof(VisitedFeaturesModalPageIdentifiers);

    /// <summary>
    /// Every read and write uses these options. Enums are written by name (so a file holds
    /// "AskOnClose", not a number), cultures are written by name through CultureInfoJsonConverter,
    /// and the output is indented. Changing the converters changes the file format that existing
    /// files must still parse.
    /// </summary>
    static readonly JsonSerializerOptions JsonOptions = new()
    {
        WriteIndented = true,
        Converters = { new JsonStringEnumConverter(), new CultureInfoJsonConverter() }
    };

    readonly string path;
    /// <summary>
    /// Holds the whole document, parsed once in the constructor. Getters never reread the file, so
    /// edits made to the file after construction are not seen, and the next Save overwrites them.
    /// </summary>
    readonly JsonObject values;
    /// <summary>
    /// Owns every subject and the migration events, so one Dispose releases them all.
    /// </summary>
    readonly CompositeDisposable disposables = new();
    readonly Subject<Unit> accountChanges;
    readonly Subject<CultureInfo[]> suggestedTargetLanguagesChanges;
    readonly Subject<bool> assistantChanges;
    readonly Subject<Unit> screenCaptureChanges;
    readonly Subject<Unit> rewriteTextChanges;
    readonly Subject<Unit> customShortcutKeyChanges;
    readonly Subject<Unit> quickyChanges;
    readonly Subject<Unit> developerOptionsChanges;
    readonly Subject<bool> shortcutStatusChanges;
    readonly Subject<Unit> proxyChanges;
    readonly MigrationEvents migrationEvents;

    /// <summary>
    /// Opens the settings file at the given path; a missing file is an empty store.
    /// </summary>
    public Options(string path)
    {
        this.path = path;
        // A missing file starts an empty store without creating the file. An existing file must
        // hold a JSON object; anything else throws here.
        values = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path))!.AsObject() : new JsonObject();
        // Each subject is registered with disposables as it is created; DisposeLaterBy returns the
        // same instance it was given.
        accountChanges = new Subject<Unit>().DisposeLaterBy(disposables);
        suggestedTargetLanguagesChanges = new Subject<CultureInfo[]>().DisposeLaterBy(disposables);
        assistantChanges = new Subject<bool>().DisposeLaterBy(disposables);
        screenCaptureChanges = new Subject<Unit>().DisposeLaterBy(disposables);
        rewriteTextChanges = new Subject<Unit>().DisposeLaterBy(disposables);
        customShortcutKeyChanges = new Subject<Unit>().DisposeLaterBy(disposables);
        quickyChanges = new Subject<Unit>().DisposeLaterBy(disposables);
        developerOptionsChanges = new Subject<Unit>().DisposeLaterBy(disposables);
        shortcutStatusChanges = new Subject<bool>().DisposeLaterBy(disposables);
        proxyChanges = new Subject<Unit>().DisposeLaterBy(disposables);
        migrationEvents = new MigrationEvents(disposables);
        // Created last, after every field is assigned, because it is handed this instance.
        PersistedInput = new PersistedInput(this);
    }

    /// <summary>
    /// Disposes the subjects. A setter with a subject that changes a value after this still writes
    /// the file, but then throws from OnNext on the disposed subject.
    /// </summary>
    public void Dispose() => disposables.Dispose();

    #region Storage

    /// <summary>
    /// Looks up the key named by the caller, so a property getter reads its own name. An absent key
    /// or a JSON null gives default(T): null for reference types and arrays, which is why the
    /// collection getters add ?? []. Example: with no "Port" key, Port reads 0.
    /// </summary>
    T Get<T>([CallerMemberName] string name = "") =>
        values[name] is { } node ? node.Deserialize<T>(JsonOptions)! : default!;

    /// <summary>
    /// Stores the value without writing the file; returns whether it changed what is stored.
    /// </summary>
    bool Store<T>(string name, T value)
    {
        var node = JsonSerializer.SerializeToNode(value, JsonOptions);
        // An absent key is compared as the serialized default, so storing a default into an empty
        // store is not a change. Example: IsScreenCaptureEnabled = false on an empty store
        // compares false with false, returns false and writes nothing; true would add the key.
        if (JsonNode.DeepEquals(values[name] ?? JsonSerializer.SerializeToNode(default(T), JsonOptions), node))
        {
            return false;
        }

        values[name] = node;
        return true;
    }

    /// <summary>
    /// Stores the value and, where it changed, writes the file and signals the given subject.
    /// </summary>
    bool Set<T>(T value, Subject<Unit>? changes = null, [CallerMemberName] string name = "")
    {
        // The name comes from the calling property through CallerMemberName; callers that are not
        // properties of that name pass name: explicitly.
        if (!Store(name, value))
        {
            return false;
        }

        // Saving before signalling means an observer that reads the file already sees the new
        // value. An unchanged value neither writes nor signals.
        Save();
        changes?.OnNext(Unit.Default);
        return true;
    }

    /// <summary>
    /// Removes each named key, absent ones included, and saves even when nothing was removed.
    /// </summary>
    void Remove(params string[] names)
    {
        foreach (var name in names)
        {
            values.Remove(name);
        }

        Save();
    }

    void Save()
    {
        // GetFullPath gives a bare relative file name a real directory. Creating the folder on
        // each write lets a store opened on a nonexistent folder save.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path))!);
        // The whole object is rewritten every time; there is no partial update.
        File.WriteAllText(path, values.ToJsonString(JsonOptions));
    }

    #endregion

    #region General, dialogs, voice, CEF

    /// <summary>
    /// Each property below reads and writes the key equal to its own name. Renaming a property
    /// changes its key, so values saved under the old name then read as default.
    /// </summary>
    public ClosingBehavior ClosingBehavior { get => Get<ClosingBehavior>(); set => Set(value); }
    public bool IsManualFirstStart { get => Get<bool>(); set => Set(value); }
    public bool WantsToShowOnboarding { get => Get<bool>(); set => Set(value); }
    public FeatureIntroductionState FeatureIntroductionState { get => Get<FeatureIntroductionState>(); set => Set(value); }
    public bool WantsToShowTranslationHistoryOptIn { get => Get<bool>(); set => Set(value); }
    public bool HasOnboardingScreenBeenShownAtStart { get => Get<bool>(); set => Set(value); }
    public bool HasDesktopSurveyBaloonBeenShown { get => Get<bool>(); set => Set(value); }
    public bool HasTranslationHistoryPrivacyHintBeenShown { get => Get<bool>(); set => Set(value); }
    public bool LastStayLoggedIn { get => Get<bool>(); set => Set(value); }
    public bool HasImageTranslationNudgeBeenShown { get => Get<bool>(); set => Set(value); }
    public LoginWallState WalledState { get => Get<LoginWallState>(); set => Set(value); }
    public int LastPreferencesPageIndex { get => Get<int>(); set => Set(value); }
    public bool HasAssistantNudgeBeenShown { get => Get<bool>(); set => Set(value); }
    public DateTimeOffset TextTranslatorTabPromotionBannerCloseTimestamp { get => Get<DateTimeOffset>(); set => Set(value); }
    public DateTimeOffset WriteTabPromotionBannerCloseTimestamp { get => Get<DateTimeOffset>(); set => Set(value); }
    public DateTimeOffset ImageTranslatorTabPromotionBannerCloseTimestamp { get => Get<DateTimeOffset>(); set => Set(value); }
    public DateTimeOffset DocumentTranslationTabPromotionBannerCloseTimestamp { get => Get<DateTimeOffset>(); set => Set(value); }
    public bool HasQuickTranslateNudgeBeenShown { get => Get<bool>(); set => Set(value); }
    public bool HasQuickWriteNudgeBeenShown { get => Get<bool>(); set => Set(value); }
    public string InstallVoiceAtStartup { get => Get<string>(); set => Set(value); }
    public string LastStartedCefVersion { get => Get<string>(); set => Set(value); }

    #endregion

    #region Window

    /// <summary>
    /// These five have no setters; they change only together, through SetPosition.
    /// </summary>
    public MainWindowState LastWindowState => Get<MainWindowState>();
    public double? WindowLeft => Get<double?>();
    public double? WindowTop => Get<double?>();
    public double? WindowHeight => Get<double?>();
    public double? WindowWidth => Get<double?>();
    public bool SetDefaultWindowSize { get => Get<bool>(); set => Set(value); }

    public void SetPosition(MainWindowState windowState, double? left, double? top, double? width, double? height)
    {
        // The non-short-circuiting | makes every Store run; with ||, the first changed value would
        // stop the rest from being stored. One Save covers all five, and no subject is signalled.
        // Example: if only the width changes from 800 to 900, it is still stored and saved once.
        if (Store(nameof(LastWindowState), windowState) | Store(nameof(WindowLeft), left) | Store(nameof(WindowTop), top)
            | Store(nameof(WindowWidth), width) | Store(nameof(WindowHeight), height))
        {
            Save();
        }
    }

    #endregion

    #region Instance and user preferences

    /// <summary>
    /// A missing key reads as an empty array, never as null.
    /// </summary>
    public CultureInfo[] ScreenCaptureLanguages { get => Get<CultureInfo[]>() ?? []; set => Set(value); }
    public DocTransSaveFolderStrategy DocTransSaveFolderStrategy { get => Get<DocTransSaveFolderStrategy>(); set => Set(value); }
    public string DocTransSaveFolder { get => Get<string>(); set => Set(value); }
    public string DocTransLastSelectedFolder { get => Get<string>(); set => Set(value); }
    public UiTheme UserUiTheme { get => Get<UiTheme>(); set => Set(value); }

    public IObservable<CultureInfo[]> ObserveSuggestedTargetLanguagesForComprehensionChanges =>
        suggestedTargetLanguagesChanges.AsObservable();

    public CultureInfo[] SuggestedTargetLanguagesForComprehension
    {
        get => Get<CultureInfo[]>() ?? [];
        set
        {
            // Set gets no subject here, so that the change can be signalled with the new languages
            // themselves, and only when Set reports a real change.
            if (Set(value))
            {
                suggestedTargetLanguagesChanges.OnNext(value);
            }
        }
    }

    public bool UseMiniDeepLOnShortcut { get => Get<bool>(); set => Set(value); }
    public bool ShouldIgnoreEmptyShortcut { get => Get<bool>(); set => Set(value); }
    public bool UseAppOnShortcut { get => Get<bool>(); set => Set(value); }
    public string ImageTranslationLastSourceLanguage { get => Get<string>(); set => Set(value); }
    public string ImageTranslationLastTargetLanguage { get => Get<string>(); set => Set(value); }

    public bool UseAssistant
    {
        get => Get<bool>();
        set
        {
            // Signals the new bool only after a real change, in the same way as the suggested
            // languages.
            if (Set(value))
            {
                assistantChanges.OnNext(value);
            }
        }
    }

    public IObservable<bool> ObserveAssistantChanges => assistantChanges.AsObservable();
    public CultureInfo SelectedUiLanguage { get => Get<CultureInfo>(); set => Set(value); }

    public IObservable<Unit> ObserveQuickyChanges => quickyChanges.AsObservable();
    public bool ExitFromMenuWithoutPrompt { get => Get<bool>(); set => Set(value); }
    /// <summary>
    /// QuickyKey, IsQuickyEnabled, QuickyLastTargetLanguage and SetQuickySize all signal the same
    /// quickyChanges subject, so an observer cannot tell which of them changed.
    /// </summary>
    public Key QuickyKey { get => Get<Key>(); set => Set(value, quickyChanges); }
    public bool IsQuickyEnabled { get => Get<bool>(); set => Set(value, quickyChanges); }
    /// <summary>
    /// No setters; the size is written only through SetQuickySize.
    /// </summary>
    public double QuickyWidth => Get<double>();
    public double QuickyHeight => Get<double>();
    public string QuickyLastTargetLanguage { get => Get<string>(); set => Set(value, quickyChanges); }

    public void SetQuickySize(double width, double height)
    {
        // | stores both sizes before the single Save and signal.
        if (Store(nameof(QuickyWidth), width) | Store(nameof(QuickyHeight), height))
        {
            Save();
            quickyChanges.OnNext(Unit.Default);
        }
    }

    public string DocTransLastTargetLanguage { get => Get<string>(); set => Set(value); }
    public string[] RecentlyUsedDocTransTargetLanguages { get => Get<string[]>() ?? []; set => Set(value); }
    public DocTransFormality DocTransLastFormality { get => Get<DocTransFormality>(); set => Set(value); }
    public Guid? DocTransLastGlossary { get => Get<Guid?>(); set => Set(value); }
    public PdfTranslateStrategy PdfTranslateStrategy { get => Get<PdfTranslateStrategy>(); set => Set(value); }

    #endregion

    #region Account

    public IObservable<Unit> ObserveAccountChanges => accountChanges.AsObservable();
    /// <summary>
    /// Both account values signal accountChanges.
    /// </summary>
    public bool HasInactiveSubscriptionWindowBeenShown { get => Get<bool>(); set => Set(value, accountChanges); }
    public Guid ActiveGlossaryId { get => Get<Guid>(); set => Set(value, accountChanges); }

    #endregion

    #region Shortcuts

    public IObservable<Unit> ObserveScreenCaptureChanges => screenCaptureChanges.AsObservable();
    public IObservable<Unit> ObserveRewriteTextChanges => rewriteTextChanges.AsObservable();
    public IObservable<Unit> ObserveCustomShortcutKeyChanges => customShortcutKeyChanges.AsObservable();
    /// <summary>
    /// True while nothing is stored, because a missing key reads as the default ShortcutKey: no
    /// modifiers and Key.None.
    /// </summary>
    public bool IsDefaultScreenCaptureShortcut => ScreenCaptureKey == default;
    public ShortcutKey ScreenCaptureKey { get => Get<ShortcutKey>(); set => Set(value, screenCaptureChanges); }
    public bool IsScreenCaptureEnabled { get => Get<bool>(); set => Set(value, screenCaptureChanges); }
    public bool IsDefaultRewriteShortcut => RewriteTextKey == default;
    public ShortcutKey RewriteTextKey { get => Get<ShortcutKey>(); set => Set(value, rewriteTextChanges); }
    public bool IsRewriteTextEnabled { get => Get<bool>(); set => Set(value, rewriteTextChanges); }
    public ShortcutKey TranslateTextCustomKey { get => Get<ShortcutKey>(); set => Set(value, customShortcutKeyChanges); }
    public bool IsCustomTranslateTextKeyEnabled { get => Get<bool>(); set => Set(value, customShortcutKeyChanges); }

    /// <summary>
    /// This explicit implementation exposes only the key. Setting it keeps the stored modifiers and
    /// goes through ScreenCaptureKey, so screenCaptureChanges fires. Example: Alt+S, with Q
    /// assigned, becomes Alt+Q.
    /// </summary>
    Key IUserPreferencesHandling.ScreenCaptureKey
    {
        get => ScreenCaptureKey.Key;
        set => ScreenCaptureKey = ScreenCaptureKey with { Key = value };
    }

    public Key? CustomShortcutKey
    {
        // Key.None stands for no custom key and reads as null. Assigning null stores the default
        // shortcut, which drops the modifiers too, while assigning a key keeps the current
        // modifiers.
        get => TranslateTextCustomKey.Key == Key.None ? null : TranslateTextCustomKey.Key;
        set => TranslateTextCustomKey = value is null ? default : TranslateTextCustomKey with { Key = value.Value };
    }

    /// <summary>
    /// This alias has no key of its own; it reads and writes the IsCustomTranslateTextKeyEnabled
    /// entry and signals that property's subject.
    /// </summary>
    public bool IsCustomShortcutKeyEnabled
    {
        get => IsCustomTranslateTextKeyEnabled;
        set => IsCustomTranslateTextKeyEnabled = value;
    }

    IObservable<bool> IShortcutStatusChanger.ObserveChanges => shortcutStatusChanges.AsObservable();

    /// <summary>
    /// After a real change, sends the new value on shortcutStatusChanges, which is exposed only
    /// through IShortcutStatusChanger.ObserveChanges.
    /// </summary>
    public bool IsShortcutEnabled
    {
        get => Get<bool>();
        set
        {
            if (Set(value))
            {
                shortcutStatusChanges.OnNext(value);
            }
        }
    }

    #endregion

    #region Developer options

    /// <summary>
    /// Every developer option below signals this one subject.
    /// </summary>
    public IObservable<Unit> ObserveChanges => developerOptionsChanges.AsObservable();

    public ImmutableList<Tuple<string, string>> TranslatorUrlQueryParameters
    {
        get => Get<ImmutableList<Tuple<string, string>>>() ?? [];
        set => Set(value, developerOptionsChanges);
    }

    public ImmutableList<Tuple<string, string>> WriteUrlQueryParameters
    {
        get => Get<ImmutableList<Tuple<string, string>>>() ?? [];
        set => Set(value, developerOptionsChanges);
    }

    public ImmutableList<Tuple<string, string>> DocTransUrlQueryParameters
    {
        get => Get<ImmutableList<Tuple<string, string>>>() ?? [];
        set => Set(value, developerOptionsChanges);
    }

    public bool GrpcDebugLogging { get => Get<bool>(); set => Set(value, developerOptionsChanges); }
    public bool ActivityDebugLogging { get => Get<bool>(); set => Set(value, developerOptionsChanges); }
    public string? BetaChannelRoute { get => Get<string?>(); set => Set(value, developerOptionsChanges); }
    public string? JiraRoute { get => Get<string?>(); set => Set(value, developerOptionsChanges); }
    public string? TestBrowserAuthentication { get => Get<string?>(); set => Set(value, developerOptionsChanges); }
    public string? XDeepLOptions { get => Get<string?>(); set => Set(value, developerOptionsChanges); }
    public int TranslationHistoryMinItemCount { get => Get<int>(); set => Set(value, developerOptionsChanges); }
    public TimeSpan SessionIdUpdateInterval { get => Get<TimeSpan>(); set => Set(value, developerOptionsChanges); }
    public int QuickTranslateProMaxCharacterCount { get => Get<int>(); set => Set(value, developerOptionsChanges); }
    public int QuickWriteProMaxCharacterCount { get => Get<int>(); set => Set(value, developerOptionsChanges); }
    public bool UseInternalBrowserForOidc { get => Get<bool>(); set => Set(value, developerOptionsChanges); }
    public bool SimulateCefError { get => Get<bool>(); set => Set(value, developerOptionsChanges); }
    /// <summary>
    /// Has no setter, so pins come only from the file; a missing key gives an empty dictionary.
    /// </summary>
    public IReadOnlyDictionary<string, bool> FeatureGatePins => Get<Dictionary<string, bool>>() ?? [];

    #endregion

    #region User configuration

    /// <summary>
    /// Only the refresh token decides this; an access token or user stored alone does not count.
    /// </summary>
    public bool HasOldUserInformation => Get<string>(nameof(RefreshToken)) is not null;

    /// <summary>
    /// Tokens are stored as bare strings and wrapped on load; an absent key gives null.
    /// </summary>
    public RefreshToken? LoadRefreshToken() =>
        Get<string>(nameof(RefreshToken)) is { } token ? new RefreshToken(token) : null;

    public void ClearRefreshToken() => Remove(nameof(RefreshToken));

    public AccessToken? LoadAccessToken() =>
        Get<string>(nameof(AccessToken)) is { } token ? new AccessToken(token) : null;

    public void ClearAccessToken() => Remove(nameof(AccessToken));
    public ProCountryState LoadProCountryState() => Get<ProCountryState>(nameof(ProCountryState));
    public void SaveProCountryState(ProCountryState newProCountryState) => Set(newProCountryState, name: nameof(ProCountryState));
    /// <summary>
    /// A missing User key gives null.
    /// </summary>
    public IUser? LoadUser() => Get<User>(nameof(User));
    /// <summary>
    /// Removes all three keys with a single Save.
    /// </summary>
    public void ClearOldUserInformation() => Remove(nameof(RefreshToken), nameof(AccessToken), nameof(User));

    #endregion

    /// <summary>
    /// Drops every key, including tokens, update versions and browser values, and writes an empty
    /// object. No subject is signalled, so observers are not told of the reset.
    /// </summary>
    public void ResetUserSettings()
    {
        values.Clear();
        Save();
    }

    #region Proxy

    /// <summary>
    /// The four proxy setters below all signal proxyChanges.
    /// </summary>
    public IObservable<Unit> ObserveChange => proxyChanges.AsObservable();
    public bool UseProxy { get => Get<bool>(); set => Set(value, proxyChanges); }
    public ProxyProtocolScheme ProtocolScheme { get => Get<ProxyProtocolScheme>(); set => Set(value, proxyChanges); }
    public string Host { get => Get<string>(); set => Set(value, proxyChanges); }
    public int Port { get => Get<int>(); set => Set(value, proxyChanges); }

    #endregion

    #region Persisted input and migration events

    /// <summary>
    /// The input whose changes are persisted in this store.
    /// </summary>
    public IPersistedInput PersistedInput { get; }

    /// <summary>
    /// Read-only here; Persist writes it under the same key.
    /// </summary>
    public string SsoIdentityProvider => Get<string>();

    /// <summary>
    /// Set compares the provider with the stored one first, so an unchanged provider writes
    /// nothing.
    /// </summary>
    public void Persist(IPersistedInput persistedInput) =>
        Set(persistedInput.SsoIdentityProvider, name: nameof(SsoIdentityProvider));

    /// <summary>
    /// Both members delegate to the MigrationEvents instance built in the constructor.
    /// </summary>
    public IObservable<MigrationEvent> ObserveMigrationEvents => migrationEvents.ObserveMigrationEvents;
    public void ReportMigrationEvent(MigrationEvent migrationEvent) => migrationEvents.ReportMigrationEvent(migrationEvent);

    #endregion

    #region Process blacklist

    /// <summary>
    /// Deserialized again on every read, so the returned list is a new copy in insertion order, and
    /// changing it does not change the store.
    /// </summary>
    public IReadOnlyList<ProcessInfo> ProcessBlacklist => Get<List<ProcessInfo>>() ?? [];
    /// <summary>
    /// Matches by record equality, that is, by Name.
    /// </summary>
    public bool IsProcessBlacklisted(ProcessInfo processInfo) => ProcessBlacklist.Contains(processInfo);

    /// <summary>
    /// Returns false without writing when the process is already listed; otherwise appends it at
    /// the end, saves, and returns true.
    /// </summary>
    public bool AddProcessToBlacklist(ProcessInfo processInfo) =>
        !IsProcessBlacklisted(processInfo) && Set(ProcessBlacklist.Append(processInfo), name: nameof(ProcessBlacklist));

    /// <summary>
    /// Drops every entry equal to the given one. Returns false, with no write, when it is not
    /// listed.
    /// </summary>
    public bool RemoveProcessToBlacklist(ProcessInfo processInfo) =>
        IsProcessBlacklisted(processInfo)
        && Set(ProcessBlacklist.Where(process => process != processInfo), name: nameof(ProcessBlacklist));

    public void ClearBlacklist() => Remove(nameof(ProcessBlacklist));

    #endregion

    #region Update versions

    /// <summary>
    /// Both overloads store the string forms under the same two keys, so either Get method can read
    /// what either overload saved.
    /// </summary>
    public void SaveUpdatedVersion(ImplementationVersion from, ImplementationVersion to) =>
        StoreUpdatedVersions(from.ToString(), to.ToString());

    public void SaveUpdatedVersion(Version from, Version to) => StoreUpdatedVersions(from.ToString(), to.ToString());

    public (ImplementationVersion from, ImplementationVersion to) GetAndClearUpdatedVersions()
    {
        // The keys are removed and saved before parsing, so the pair is cleared even when the
        // ImplementationVersion constructor throws ArgumentException for a missing or malformed
        // version. Example: a second call finds both keys gone, passes null, and throws.
        var (from, to) = TakeUpdatedVersions();
        return (new ImplementationVersion(from), new ImplementationVersion(to));
    }

    (Version? from, Version? to) IAppConfigurationHandling.GetAndClearUpdatedVersions()
    {
        // TryParse turns a missing (null) or unparsable string into null for that side alone.
        // Example: "bad" and "2.0" give (null, 2.0).
        var (from, to) = TakeUpdatedVersions();
        return (Version.TryParse(from, out var fromVersion) ? fromVersion : null,
            Version.TryParse(to, out var toVersion) ? toVersion : null);
    }

    void StoreUpdatedVersions(string from, string to)
    {
        // | stores both strings before the single Save.
        if (Store(UpdatedFromVersion, from) | Store(UpdatedToVersion, to))
        {
            Save();
        }
    }

    (string from, string to) TakeUpdatedVersions()
    {
        // Reads both values before removing them; Remove always saves, even when neither key
        // existed.
        var versions = (Get<string>(UpdatedFromVersion), Get<string>(UpdatedToVersion));
        Remove(UpdatedFromVersion, UpdatedToVersion);
        return versions;
    }

    #endregion

    #region Saved translations, browser values, visited pages

    /// <summary>
    /// Completes synchronously from the in-memory store; a missing key gives an empty list.
    /// </summary>
    public Task<List<SavedDocumentTranslation>> LoadSavedDocumentsAsync() =>
        Task.FromResult(Get<List<SavedDocumentTranslation>>(SavedDocumentTranslations) ?? []);

    public Task SaveDocumentsAsync(List<SavedDocumentTranslation> documents)
    {
        // Stored, and saved if changed, synchronously before the completed task is returned.
        Set(documents, name: SavedDocumentTranslations);
        return Task.CompletedTask;
    }

    /// <summary>
    /// All browser values live in one dictionary under BrowserConfiguration. Each access
    /// deserializes it afresh, and each write replaces the whole dictionary.
    /// </summary>
    ImmutableDictionary<string, string> BrowserValues =>
        Get<ImmutableDictionary<string, string>>(BrowserConfiguration) ?? ImmutableDictionary<string, string>.Empty;

    /// <summary>
    /// This Save(string, string) overloads the private Save() that writes the file. Set writes only
    /// when the dictionary actually changed, so storing an equal value writes nothing.
    /// </summary>
    public void Save(string key, string value) => Set(BrowserValues.SetItem(key, value), name: BrowserConfiguration);
    /// <summary>
    /// An unknown key gives null despite the non-nullable return type.
    /// </summary>
    public string Load(string key) => BrowserValues.GetValueOrDefault(key)!;
    public void Delete(string key) => Set(BrowserValues.Remove(key), name: BrowserConfiguration);
    public bool Exists(string key) => BrowserValues.ContainsKey(key);

    int[] VisitedPages => Get<int[]>(VisitedFeaturesModalPageIdentifiers) ?? [];

    /// <summary>
    /// Union keeps each identifier once, so adding one that is already present gives an equal
    /// array, Set sees no change, and nothing is written. Example: adding 2, 2 and then 3 gives [2,
    /// 3].
    /// </summary>
    public void AddVisitedFeaturesModalPageIdentifer(int identifier) =>
        Set(VisitedPages.Union([identifier]).ToArray(), name: VisitedFeaturesModalPageIdentifiers);

    /// <summary>
    /// Except drops the identifier; removing one that is absent from a stored list leaves an equal
    /// array and writes nothing.
    /// </summary>
    public void RemoveVisitedFeaturesModalPageIdentifier(int identifier) =>
        Set(VisitedPages.Except([identifier]).ToArray(), name: VisitedFeaturesModalPageIdentifiers);

    public bool IsFeaturesModalPageIdentifierVisited(int identifier) => VisitedPages.Contains(identifier);
    public void ClearVisitedFeaturesModelPageIdentifiers() => Remove(VisitedFeaturesModalPageIdentifiers);

    #endregion
}
